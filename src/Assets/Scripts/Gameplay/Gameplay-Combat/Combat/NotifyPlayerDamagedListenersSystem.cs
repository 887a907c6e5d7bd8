/*
 * Reacts to new damage entities in the core context and, for each one whose target is the player
 * entity, calls OnPlayerDamaged on every entity holding a PlayerDamagedListener. The listener
 * group is fetched once in the constructor and stays live, so views registered later are still
 * notified.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Combat
{
    public class NotifyPlayerDamagedListenersSystem : ReactiveSystem<CoreEntity>
    {
        private readonly Contexts _contexts;
        private readonly IGroup<CoreEntity> _views;
        
        public NotifyPlayerDamagedListenersSystem(Contexts contexts) : base(contexts.core)
        {
            _contexts = contexts;
            _views = contexts.core.GetGroup(CoreMatcher.PlayerDamagedListener);
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.Damage));
        }

        protected override bool Filter(CoreEntity entity)
        {
            return entity.hasDamage;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            foreach (var damageComponent in entities)
            {
                // Two damage entities hitting the player in the same batch notify each listener
                // twice.
                if(damageComponent.damage.target != _contexts.core.playerEntity) continue;
                NotifyListeners();
            }
        }
        
        private void NotifyListeners()
        {
            foreach (var entity in _views)
                entity.playerDamagedListener.instance.OnPlayerDamaged();
        }
    }
}
