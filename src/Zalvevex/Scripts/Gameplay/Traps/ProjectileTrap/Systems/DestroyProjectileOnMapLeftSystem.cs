/*
 * Destroys projectiles that leave the board. Whenever a projectile's tile coords are set or
 * replaced, the entity re-enters the collector. The tile position index is then queried, and a
 * null result flags the projectile for destruction.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Board;
using Zenject;

namespace Zalvevex.Traps
{
    public class DestroyProjectileOnMapLeftSystem : ReactiveSystem<CoreEntity>
    {
        [Inject] private readonly TilePositionIndex _tileIndex;
        
        public DestroyProjectileOnMapLeftSystem(Contexts contexts) : base(contexts.core)
        {
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(CoreMatcher.AllOf(
                CoreMatcher.TileCoords,
                CoreMatcher.Projectile));
        }

        protected override bool Filter(CoreEntity entity)
        {
            return entity.hasProjectile && entity.hasTileCoords;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            foreach (var entity in entities)
            {
                if(DoesProjectileLeftMap(entity)) entity.flagDestroy = true;
            }
        }

        private bool DoesProjectileLeftMap(CoreEntity entity)
        {
            // The second coordinate is stored in y, and ProjectileTrapService fills it from the
            // rounded world z position.
            return _tileIndex.Get(entity.tileCoords.x, entity.tileCoords.y) == null;
        }
    }
}
