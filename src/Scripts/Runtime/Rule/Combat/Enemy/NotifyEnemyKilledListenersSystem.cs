/*
 * Calls OnEnemyKilled on every EnemyKilledListener entity for each non-player entity that gains a
 * Killed component, passing the killed entity and its damage type. The listener group is fetched
 * once in the constructor and stays live, so listeners created later, such as
 * CombatCameraBehaviour's, are still reached.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Combat
{
    public class NotifyEnemyKilledListenersSystem : ReactiveSystem<CoreEntity>
    {
        private Contexts _contexts;
        private IGroup<CoreEntity> _listeners;
        
        public NotifyEnemyKilledListenersSystem(Contexts contexts) : base(contexts.core)
        {
            _contexts = contexts;
            _listeners = _contexts.core.GetGroup(CoreMatcher.EnemyKilledListener);
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.Killed).NoneOf(CoreMatcher.Player));
        }

        protected override bool Filter(CoreEntity entity)
        {
            return entity.hasKilled && !entity.isPlayer;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            foreach (var entity in entities)
            {
                // Calls go kill by kill, so two kills with three listeners make six calls.
                foreach (var listenerEntity in _listeners)
                {
                    listenerEntity.enemyKilledListener.listener.OnEnemyKilled(entity, entity.killed.damageType);
                }
            }
        }
    }
}
