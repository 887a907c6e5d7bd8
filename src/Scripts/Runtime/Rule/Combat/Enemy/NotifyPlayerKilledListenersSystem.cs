/*
 * When the player entity gains a Killed component, calls OnPlayerKilled once on each
 * PlayerKilledListener entity with the player's damage type. The damage type is read from the
 * context's player entity, not from the collected entities.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Combat
{
    public class NotifyPlayerKilledListenersSystem : ReactiveSystem<CoreEntity>
    {
        private Contexts _contexts;
        private IGroup<CoreEntity> _listeners;
        
        public NotifyPlayerKilledListenersSystem(Contexts contexts) : base(contexts.core)
        {
            _contexts = contexts;
            _listeners = _contexts.core.GetGroup(CoreMatcher.PlayerKilledListener);
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.Killed, CoreMatcher.Player));
        }

        protected override bool Filter(CoreEntity entity)
        {
            return entity.hasKilled && entity.isPlayer;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            // Runs once per batch, not once per collected entity.
            foreach (var listenerEntity in _listeners)
            {
                listenerEntity.playerKilledListener.listener.OnPlayerKilled(_contexts.core.playerEntity.killed.damageType);
            }
        }
    }
}
