/*
 * Reacts to Collision entities in the core context, and each one is consumed by being flagged for
 * destroy whether or not it yields damage. It finds the touched actor's entity and skips targets
 * that are disabled, flagged for destroy or already killed. It then checks whether the other
 * object is a tile, which hurts only if deadly, or a projectile. In either case it creates a
 * separate Damage entity carrying source, target and an optional DamageType.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Combat
{
    // A deadly tile's or a projectile's trigger touched an actor: the source damages it with its own DamageType.
    public class DeadlyCollisionSystem : ReactiveSystem<CoreEntity>
    {
        private readonly Contexts _contexts;

        public DeadlyCollisionSystem(Contexts contexts) : base(contexts.core)
        {
            _contexts = contexts;
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(CoreMatcher.Collision);
        }

        protected override bool Filter(CoreEntity entity)
        {
            return entity.hasCollision;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            foreach (var entity in entities)
            {
                ProcessCollisionEntity(entity);
            }
        }

        private void ProcessCollisionEntity(CoreEntity collisionEntity)
        {
            // Flagged first so the collision entity is removed even when an early return follows.
            collisionEntity.flagDestroy = true;

            if (collisionEntity.collision.target == null)
            {
                return;
            }

            var targetEntity = _contexts.core.GetEntityWithActor(collisionEntity.collision.target);
            if (targetEntity == null || !targetEntity.isEnabled || targetEntity.flagDestroy || targetEntity.hasKilled)
            {
                return;
            }

            // Tiles are checked before projectiles; a matching tile that isn't deadly ends
            // processing with no damage, so the projectile lookup never runs.
            var tileEntity = _contexts.tiles.GetEntityWithActor(collisionEntity.collision.collidedObject);
            if (tileEntity != null)
            {
                if (tileEntity.isDeadly)
                {
                    CreateDamage(tileEntity, targetEntity, tileEntity.hasDamageType ? tileEntity.damageType.value : null);
                }
                return;
            }

            var projectileEntity = _contexts.core.GetEntityWithActor(collisionEntity.collision.collidedObject);
            if (projectileEntity != null && projectileEntity.hasProjectile && !projectileEntity.hasKilled)
            {
                CreateDamage(projectileEntity, targetEntity, projectileEntity.hasDamageType ? projectileEntity.damageType.value : null);
            }
        }

        private void CreateDamage(IEntity sourceEntity, CoreEntity targetEntity, DamageType damageType)
        {
            // A target that is itself a projectile whose config ignores this damage type gets no
            // Damage entity.
            if (targetEntity.hasProjectile && targetEntity.projectile.config.IsIgnoredDamageType(damageType))
            {
                return;
            }

            var damageEntity = _contexts.core.CreateEntity();
            // The damage is recorded as a new entity rather than applied to the target here.
            damageEntity.AddDamage(sourceEntity, targetEntity);

            // Sources without a DamageType component pass null, so the damage entity then carries
            // no type.
            if (damageType != null)
            {
                damageEntity.AddDamageType(damageType);
            }
        }
    }
}
