/*
 * Unique meta-context component holding the remaining revive countdown time as a float.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Revive
{
    [Meta]
    [Unique]
    public class ReviveCountdownComponent : IComponent
    {
        public float timeLeft;
    }
}
