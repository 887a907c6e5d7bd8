/*
 * Unique meta-context component holding the current ReviveState value.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Revive
{
    [Meta]
    [Unique]
    public class ReviveStateComponent : IComponent
    {
        public ReviveState current;
    }
}
