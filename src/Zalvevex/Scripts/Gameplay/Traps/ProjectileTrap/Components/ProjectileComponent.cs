/*
 * Core-context component holding the Projectile asset that a projectile entity was built from.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Traps
{
    [Core]
    public class ProjectileComponent : IComponent
    {
        public Projectile config;
    }
}
