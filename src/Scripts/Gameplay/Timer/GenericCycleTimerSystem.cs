/*
 * Reactive countdown that ticks a cycle-timer component, chosen by id, on every entity of a
 * supplied group each time the player's TileCoords is added or replaced.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Timer
{
    public class GenericCycleTimerSystem : ReactiveSystem<CoreEntity>
    {
        private readonly IGroup<IEntity> _cycleTimers;
        private readonly int _componentId;

    	public GenericCycleTimerSystem(Contexts contexts, IGroup<IEntity> group, int componentId) : base(contexts.core)
        {
            _cycleTimers = group;
            _componentId = componentId;
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            // Entitas also fires Added collectors when a component is replaced, so every tile move
            // by the player counts.
            return context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.TileCoords, CoreMatcher.Player).Added());
        }

        protected override bool Filter(CoreEntity entity)
        {
            // Re-checks the entity, because it may have lost either component after it was
            // collected.
            return entity.isPlayer && entity.hasTileCoords;
        }

        /// <summary>
        /// Runs once per batch whatever its size, so several moves collected before one execution
        /// count as a single cycle.
        /// </summary>
        protected override void Execute(List<CoreEntity> entities)
        {
            // Copies the group, because removing the component takes the entity out of the group
            // during the loop.
            IEntity[] entityArray = _cycleTimers.GetEntities();
		
            foreach (var e in entityArray)
            {
                var timerComponent = e.GetComponent(_componentId) as CyclesTimerComponent;
                var timeLeft = timerComponent.cyclesLeft - 1;
			
                // Example: cyclesLeft 1 becomes 0, so the component is removed rather than stored
                // as zero.
                if (timeLeft <= 0)
                {
                    e.RemoveComponent(_componentId);
                    continue;
                }
			
                // Passing a fresh instance to ReplaceComponent raises the replace event that
                // listeners and groups react to.
                var newTimer = e.CreateComponent<CyclesTimerComponent>(_componentId);
                newTimer.cyclesLeft = timeLeft;
			
                e.ReplaceComponent(_componentId, newTimer);
            }
        }
    }
}
