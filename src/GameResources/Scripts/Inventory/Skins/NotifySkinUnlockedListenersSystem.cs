/*
 * For each unlock request collected, calls OnSkinUnlocked on every listener entity in the meta
 * context, so each listener hears about every newly unlocked skin.
 */
using System.Collections.Generic;
using Zenject;
using Entitas;

namespace Zalvevex.Inventory.Skins
{
    public class NotifySkinUnlockedListenersSystem : ReactiveSystem<RequestsEntity>
    {
        IGroup<MetaEntity> _listeners;

        public NotifySkinUnlockedListenersSystem(Contexts contexts) : base(contexts.requests)
        {
            _listeners = contexts.meta.GetGroup(MetaMatcher.NewUnlockedSkinListener);
        }

        protected override ICollector<RequestsEntity> GetTrigger(IContext<RequestsEntity> context)
        {
            // A plain matcher makes the collector fire when the component is added, the same as
            // Added().
            return context.CreateCollector(RequestsMatcher.UnlockSkinRequest);
        }

        protected override bool Filter(RequestsEntity entity)
        {
            return entity.hasUnlockSkinRequest;
        }

        protected override void Execute(List<RequestsEntity> entities)
        {
            foreach (var entity in entities)
            {
                // Every listener hears every request, so two requests and three listeners make six
                // calls.
                foreach (var listener in _listeners)
                {
                    listener.newUnlockedSkinListener.listener.OnSkinUnlocked(entity.unlockSkinRequest.value);
                }
            }
        }
    }
}
