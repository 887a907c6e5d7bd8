/*
 * Unique meta-context component holding one boolean for the free-revive flag.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Revive
{
    [Meta]
    [Unique]
    public class HasFreeReviveComponent : IComponent
    {
        public bool value;
    }
}
