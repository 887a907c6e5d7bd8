/*
 * Core-context flag component, which ProjectileTrapService sets on projectiles from projectile
 * trap tiles.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Traps
{
    [Core]
    public class RollingProjectileComponent : IComponent
    {
    }
}
