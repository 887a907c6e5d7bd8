/*
 * Unique core component holding the summed experience bonus.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Effect.ExpBonus
{
    [Core, Unique]
    public class ExpBonusComponent : IComponent
    {
        public float value;
    }
}
