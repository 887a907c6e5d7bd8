/*
 * Halts a grounded projectile that sits on a falling tile and faces a step up: whenever such a
 * projectile's tile, direction or grounded state changes, the next tile in its direction is
 * compared in height with the projectile.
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
    public class StopProjectileOnFallingTileSystem : ReactiveSystem<CoreEntity>
    {

        [Inject]
        readonly TrapPositionIndex _trapIndex;
        [Inject]
        readonly EnemyPositionIndex _enemyIndex;
        [Inject]
        readonly TilePositionIndex _tilesIndex;
        [Inject]
        readonly ComponentCache _componentCache;


        public StopProjectileOnFallingTileSystem(Contexts contexts) : base(contexts.core)
        {
        }
            
        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(CoreMatcher.AllOf(
                CoreMatcher.Projectile, 
                CoreMatcher.Grounded,
                CoreMatcher.TileCoords,
                CoreMatcher.MovementDirection
             ));
        }

        protected override bool Filter(CoreEntity entity)
        {
            return entity.hasProjectile && entity.isGrounded && entity.hasTileCoords &&
            entity.hasMovementDirection;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            foreach (CoreEntity projectile in entities)
            {
                if (ShouldProjectileStop(projectile))
                    StopProjectile(projectile);
            }
        }

        bool ShouldProjectileStop(CoreEntity entity)
        {
            TilesEntity here = _tilesIndex.Get(entity.tileCoords.x, entity.tileCoords.y);
            // The next tile is found by adding the movement direction to the tile coords, e.g.
            // (4,7) moving along (0,0,1) gives (4,8).
            TilesEntity projectedNextPosition = _tilesIndex.Get(
                new Vector3(
                    entity.tileCoords.x + entity.movementDirection.value.x,
                    0,
                    entity.tileCoords.y + entity.movementDirection.value.z));

            // Stops only when both tiles exist, the current one is falling and the next one is
            // more than 0.35 above the projectile; with the projectile at y 0, a next tile at 0.5
            // stops it but one at 0.3 does not.
            return projectedNextPosition != null && here != null &&
                    here.isFalling && projectedNextPosition.position.value.y > entity.position.value.y + 0.35f;
        }

        void StopProjectile(CoreEntity entity)
        {
            // Acceleration is removed so the projectile cannot build speed again from zero
            // velocity.
            if (entity.hasAcceleration)
                entity.RemoveAcceleration();
            if (entity.hasVelocity)
                entity.ReplaceVelocity(0);
        }

    }
}
