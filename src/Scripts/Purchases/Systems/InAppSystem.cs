/*
 * Feature wrapping one reactive system that tells every UI in-app item listener to refresh once
 * the in-app store becomes ready.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using Zalvevex.Common.GUI;
using Zenject;

namespace Zalvevex.Purchases
{
    public class InAppSystem : InjectableFeature
    {
        public InAppSystem(Contexts contexts)
        {
            Add(new RefreshInAppItemSystem(contexts));
        }
    }

    public class RefreshInAppItemSystem : ReactiveSystem<MetaEntity>
    {
        private Contexts _contexts;
        private IGroup<UiEntity> _listeners;
        public RefreshInAppItemSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
            _listeners = _contexts.ui.GetGroup(UiMatcher.InAppItemListener);
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            // The collector catches additions of the InAppStoreReady flag, and Filter drops
            // entities whose flag was removed again before execution.
            return context.CreateCollector(MetaMatcher.InAppStoreReady);
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.isInAppStoreReady;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // Ignores which entities triggered and refreshes every listener once per execution,
            // however many flags were collected.
            foreach (var listener in _listeners)
            {
                listener.inAppItemListener.instance.RefreshOnInAppStoreReady();
            }
        }
    }
}
