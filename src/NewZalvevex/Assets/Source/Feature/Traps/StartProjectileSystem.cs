/*
 * Launches scheduled projectiles: whenever the player's position changes, each schedule entity
 * whose trigger distance the player has passed starts its projectile moving, enables its trap
 * behaviour and passes direction and speed to its projectile behaviour, then the schedule entity
 * is flagged for destruction.
 */
using Entitas;
using UnityEngine;
using Zenject;
using Zalvevex.Combat;
using Zalvevex.Board;
using System.Collections.Generic;
using Zalvevex.Common;

namespace Zalvevex.Traps
{
    public class StartProjectileSystem : ReactiveSystem<CoreEntity>
    {
        private readonly Contexts _contexts;
        [Inject]
        readonly TrapPositionIndex _trapIndex;
        [Inject]
        readonly EnemyPositionIndex _enemyIndex;
        [Inject]
        readonly TilePositionIndex _tilesIndex;
        [Inject]
        readonly ComponentCache _componentCache;

        private IGroup<CoreEntity> scheduledProjectiles;
        public StartProjectileSystem(Contexts contexts) : base(contexts.core)
        {
            _contexts = contexts;
            scheduledProjectiles = contexts.core.GetGroup(CoreMatcher.ScheduledStartProjectile);
        }
            
        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.Player, CoreMatcher.Position));
        }

        protected override bool Filter(CoreEntity entity)
        {
            return entity.isPlayer && entity.hasPosition;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            CoreEntity player = _contexts.core.playerEntity;

            foreach (CoreEntity projectile in scheduledProjectiles)
                if (IsProjectileReady(projectile, player))
                    StartProjectile(projectile);
        }

        bool IsProjectileReady(CoreEntity projectile, CoreEntity player){
            // Progress is measured as position x + z; with distanceNeeded 15, a player at (2,0,13)
            // is not ready, since 15 is not greater than 15, but one at (3,0,13) is.
            return player.position.value.x + player.position.value.z > projectile.scheduledStartProjectile.distanceNeeded;
        }

        protected void StartProjectile(CoreEntity entity)
        {
            CoreEntity Projectile = _contexts.core.GetEntityWithActor(entity.scheduledStartProjectile.actor);
            // The projectile may have been removed or flagged for destruction after being
            // scheduled; then nothing starts.
            if (Projectile == null || Projectile.flagDestroy)
                return;
            
            Vector3 direction = entity.scheduledStartProjectile.direction;
            Projectile.ReplaceMovementDirection(direction);

            // Speed scales with the player's current speed, e.g. speed 4 and velocityFactor 1.5
            // give 6.
            float velocity = _contexts.core.playerEntity.speed.value * Projectile.projectile.config.velocityFactor;
            // With acceleration, it starts at rest and speeds up to the computed velocity as a
            // cap; otherwise it moves at full speed at once.
            if (Projectile.projectile.config.acceleration > 0)
            {
                Projectile.ReplaceVelocity(0);
                Projectile.ReplaceAcceleration(Projectile.projectile.config.acceleration);
                Projectile.ReplaceMaxVelocity(velocity);
            }
            else
                Projectile.ReplaceVelocity(velocity);

            var go = Projectile.actor.instance.GetGameObject();
            // Both behaviours are looked up on the projectile's GameObject, which must carry an
            // ITrapBehaviour and an IProjectileBehaviour.
            _componentCache.GetComponent<ITrapBehaviour>(go).Enable();
            _componentCache.GetComponent<IProjectileBehaviour>(go).StartProjectile(direction, velocity); 
            entity.flagDestroy = true;
        }

    }
}
