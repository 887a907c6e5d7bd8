/*
 * Arms waiting projectile traps when the player lines up with them: each time the player changes
 * tile, every projectile not yet moving is checked for a clear straight line along the player's
 * row or column. If one is found, a schedule entity records the direction and a trigger distance,
 * and the trap is alerted. StartProjectileSystem later launches the projectile from that schedule.
 */
using Entitas;
using UnityEngine;
using Zenject;
using Zalvevex.Board;
using Zalvevex.Combat;
using Zalvevex.Common;
using System.Collections.Generic;

namespace Zalvevex.Traps
{
    public class ScheduleStartProjectileSystem : ReactiveSystem<CoreEntity>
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

        /// <summary>
        /// Every core entity with a Projectile component, whether launched or not.
        /// </summary>
        IGroup<CoreEntity> _Projectiles;

        public ScheduleStartProjectileSystem(Contexts contexts) : base(contexts.core)
        {
            _contexts = contexts;
            _Projectiles = contexts.core.GetGroup(CoreMatcher.Projectile);
        }
            
        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.Player, CoreMatcher.TileCoords));
        }

        protected override bool Filter(CoreEntity entity)
        {
            return entity.isPlayer && entity.hasTileCoords;
        }

        protected override void Execute(List<CoreEntity> entities)
        {  
            CoreEntity player = _contexts.core.playerEntity;

            foreach (CoreEntity projectile in _Projectiles){
                // A velocity means the projectile was already launched.
                if (projectile.hasVelocity)
                    continue;
                Vector3 direction = GetProjectileStartDirection(projectile, player);
                if (!direction.Equals(Vector3.zero))
                    ScheduleProjectileStart(projectile, direction, player.position.value);
            }
        }

        Vector3 GetProjectileStartDirection(CoreEntity Projectile, CoreEntity player)
        {
            Vector3 direction;

            // Example: a projectile at (3,5) and a player at (3,2) share x, and 5 >= 2 gives
            // Vector3.back.
            if (Projectile.tileCoords.x == player.tileCoords.x)
                direction = Projectile.tileCoords.y >= player.tileCoords.y ? Vector3.back : Vector3.forward;

            else if (Projectile.tileCoords.y == player.tileCoords.y)
                direction = Projectile.tileCoords.x >= player.tileCoords.x ? Vector3.left : Vector3.right;

            else return Vector3.zero;

            Vector3 start = new Vector3(Projectile.tileCoords.x, 0, Projectile.tileCoords.y);
            Vector3 end = new Vector3(player.tileCoords.x,0,player.tileCoords.y);
            start += direction;

            // Walks tile by tile from beside the projectile toward the player's tile, which is not
            // itself checked; for (3,5) to (3,2) it checks (3,4) and (3,3), then stops on (3,2).
            while (!start.Equals(end))
            {
                if (!IsTileEmpty(_tilesIndex.Get(start)))
                    return Vector3.zero;
                start += direction;
            }
            return direction;
        }

        void ScheduleProjectileStart(CoreEntity Projectile, Vector3 direction, Vector3 playerPosition)
        {
            _contexts.core.CreateEntity()
                .ReplaceScheduledStartProjectile(
                    Projectile.actor.instance,
                    direction,
                    playerPosition.x + playerPosition.z + Projectile.projectile.config.startDelay);
            _componentCache.GetComponent<ITrapBehaviour>(Projectile.actor.instance.GetGameObject()).Alert();
        }

        bool IsTileEmpty(TilesEntity tile)
        {
            // A tile blocks the line if it is missing, deadly, a cycle trap tile, or occupied by
            // an enemy.
            return tile != null && !tile.isDeadly && !tile.hasCycleTrapTile && _enemyIndex.Get(tile.tileCoords) == null;
        }
    }
}
