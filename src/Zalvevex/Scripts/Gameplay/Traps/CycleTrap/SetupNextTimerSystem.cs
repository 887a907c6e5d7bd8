/*
 * Starts the timer for a cycle trap's next phase when a state change is requested. A switch on
 * gets a Timer of onCycles cycle times, and a switch off gets a Timer of offCycles cycle times.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Board;
using Zalvevex.Traps.CycleTrap;
using Zenject;

namespace Zalvevex.Traps.CycleTrap
{
    public class SetupNextTimerSystem : ReactiveSystem<TilesEntity>
    {
        [Inject] private readonly CycleTrapService _cyclesTrapService;
        
        public SetupNextTimerSystem(Contexts contexts) : base(contexts.tiles)
        {
        }

        protected override ICollector<TilesEntity> GetTrigger(IContext<TilesEntity> context)
        {
            return context.CreateCollector(TilesMatcher.RequestTrapStateChange.Added());
        }

        protected override bool Filter(TilesEntity entity)
        {
            return entity.hasRequestTrapStateChange && entity.hasCycleTrapTile;
        }

        protected override void Execute(List<TilesEntity> entities)
        {
            foreach (var entity in entities)
            {
                // A tile that still has a timer keeps it, and no second timer is added.
                if (entity.hasTimer) continue;
                
                var newState = entity.requestTrapStateChange.newTrapState;
                var trap = entity.cycleTrapTile.instance;
                var cyclesCount = newState ? trap.onCycles : trap.offCycles;
                // Example: onCycles 2 with a cycle time of 0.5 gives a timer of 1.
                var timeCount = cyclesCount * _cyclesTrapService.CycleTime();
                entity.AddTimer(timeCount);
            }
        }
    }
}
