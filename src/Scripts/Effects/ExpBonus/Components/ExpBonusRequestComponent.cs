/*
 * Request to add a value to the experience bonus.
 */
using Entitas;

namespace Zalvevex.Effect.ExpBonus
{
    [Requests]
    public class ExpBonusRequestComponent : IComponent
    {
        public float value;
    }
}
