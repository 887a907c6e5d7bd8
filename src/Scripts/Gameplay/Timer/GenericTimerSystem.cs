/*
 * Per-frame countdown for one timer component id in one context: each entity that carries the
 * component loses Time.deltaTime on every Execute, and the component is removed once the time left
 * reaches zero.
 */
using Entitas;
using UnityEngine;

namespace Zalvevex.Timer
{
    public class GenericTimerSystem<TEntity> : IExecuteSystem where TEntity : class, IEntity
    {
        private readonly int _componentId;
        private IGroup<TEntity> _timers;

        public GenericTimerSystem(Context<TEntity> context, int componentId)
        {
            _componentId = componentId;
            _timers = context.GetGroup(Matcher<TEntity>.AllOf(_componentId));
        }

        public void Execute()
        {
            // Takes a snapshot, because removing the component drops the entity from the group
            // mid-loop.
            var entities = _timers.GetEntities();
            
            foreach (var e in entities)
            {
                var timerComponent = e.GetComponent(_componentId) as TimerComponent;
                // Example: 0.5 seconds left and a 0.016-second frame give 0.484; with 0.01 left
                // the result would be negative, so the component is removed.
                var timeLeft = timerComponent.timeLeft - Time.deltaTime;
			
                if (timeLeft <= 0f)
                {
                    e.RemoveComponent(_componentId);
                    continue;
                }
			
                var newTimer = e.CreateComponent<TimerComponent>(_componentId);
                newTimer.timeLeft = timeLeft;
			
                e.ReplaceComponent(_componentId, newTimer);
            }
        }
    }
}
