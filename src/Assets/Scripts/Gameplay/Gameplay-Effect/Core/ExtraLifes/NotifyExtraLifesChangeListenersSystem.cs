/*
 * Forwards changes to any core entity's ExtraLifes to every registered extra-lives listener. The
 * collector fires when the component is added or removed, and a removed component is reported as a
 * count of 0.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;

namespace Zalvevex.Effect.ExtraLifes
{
    public class NotifyExtraLifesChangeListenersSystem : ReactiveSystem<CoreEntity>
    {
        private readonly IGroup<CoreEntity> _listeners;

        public NotifyExtraLifesChangeListenersSystem(Contexts contexts) : base(contexts.core)
        {
            _listeners = contexts.core.GetGroup(CoreMatcher.ExtraLifesChangeListener);
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(CoreMatcher.ExtraLifes.AddedOrRemoved());
        }

        protected override bool Filter(CoreEntity entity)
        {
            // Every collected entity passes, including those whose ExtraLifes was removed, so the
            // removal case reaches UpdateViews.
            return true;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            foreach (var entity in entities)
                UpdateViews(entity);
        }

        private void UpdateViews(CoreEntity e)
        {
            // Listeners get only the count, not which entity it belongs to.
            var lifesCount = e.hasExtraLifes ? e.extraLifes.amount : 0;
            
            foreach (var listener in _listeners)
                listener.extraLifesChangeListener.instance.OnExtraLifesChanged(lifesCount);
        }
    }
}
