/*
 * Flips a cycle trap's state when its timer ends. When a Timer component is removed from a tile
 * that has a cycle trap, the system requests the opposite of the tile's current deadly flag.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Traps.CycleTrap
{
    public class CycleTimerSystem : ReactiveSystem<TilesEntity>
    {
        public CycleTimerSystem(Contexts contexts) : base(contexts.tiles) { }

        protected override ICollector<TilesEntity> GetTrigger(IContext<TilesEntity> context)
        {
            return context.CreateCollector(TilesMatcher.Timer.Removed());
        }

        protected override bool Filter(TilesEntity entity)
        {
            return entity.hasCycleTrapTile;
        }

        protected override void Execute(List<TilesEntity> entities)
        {
            foreach (var entity in entities)
            {
                // Disabled or destroyed tiles are skipped, as is a tile that has already been
                // given a new timer by the time this runs.
                if (!entity.isEnabled || entity.flagDestroy || entity.hasTimer) continue;
                entity.ReplaceRequestTrapStateChange(!entity.isDeadly);
            }
        }
    }
}
