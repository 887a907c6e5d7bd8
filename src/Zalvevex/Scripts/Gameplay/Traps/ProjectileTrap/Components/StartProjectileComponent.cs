/*
 * Core-context component holding an IActor reference.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Traps
{
    [Core]
    public class StartProjectileComponent : IComponent
    {
        public IActor actor;
    }
}
