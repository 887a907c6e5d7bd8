/*
 * Schedules a warning ahead of a trap switching back on. When a tile with a cycle trap gets a
 * request to switch off, and the off phase lasts more than one cycle, a ScheduleTrapAlertIndicator
 * holding one cycle time is added. ShowAlertSystem calls Alert when that indicator is removed.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Board;
using Zalvevex.Traps.CycleTrap;
using Zenject;

namespace Zalvevex.Traps.CycleTrap
{
    public class SetupNextAlertSystem: ReactiveSystem<TilesEntity>
    {
        [Inject] private readonly CycleTrapService _cyclesTrapService;
        
        public SetupNextAlertSystem(Contexts contexts) : base(contexts.tiles)
        {
        }

        protected override ICollector<TilesEntity> GetTrigger(IContext<TilesEntity> context)
        {
            return context.CreateCollector(TilesMatcher.RequestTrapStateChange.Added());
        }

        protected override bool Filter(TilesEntity entity)
        {
            return entity.hasRequestTrapStateChange && !entity.requestTrapStateChange.newTrapState &&
                   entity.hasCycleTrapTile;
        }

        protected override void Execute(List<TilesEntity> entities)
        {
            foreach (var entity in entities)
            {
                ScheduleAlert(entity);
            }
        }

        protected void ScheduleAlert(TilesEntity e)
        {
            var trap = e.cycleTrapTile.instance;

            if (trap != null)
            {
                // With offCycles of 1, SetupNextTimerSystem gives a timer of exactly one cycle
                // time, and InitializeCycleTrapBehaviourSystem then alerts at once. An existing
                // indicator is never replaced.
                if (trap.offCycles > 1 &&
                    !e.hasScheduleTrapAlertIndicator)
                {
                    e.AddScheduleTrapAlertIndicator(_cyclesTrapService.CycleTime());
                }
            }
        }
    }
}
