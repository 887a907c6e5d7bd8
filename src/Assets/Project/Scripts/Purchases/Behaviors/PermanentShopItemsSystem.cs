/*
 * Mirrors the currency shop flow for permanent shop items. At initialization it creates one meta
 * entity per item in the injected config. A reactive system then collects additions of the
 * permanent shop item component and sends every listener the full current set of item entities.
 * Listener entities are found through a group on the listener component, so registering a listener
 * is just adding that component to a meta entity.
 */
using Entitas;
using System.Collections.Generic;
using Zenject;

namespace Zalvevex.Purchases
{
    public class PermanentShopItemsSystem : InjectableFeature
    {
        public PermanentShopItemsSystem(Contexts contexts)
        {
            // The reactive system is constructed before Initialize runs, so its collector records
            // the entities the init step creates.
            Add(new InitPermanentShopItemsSystem(contexts));
            Add(new NotifyPermanentShopItemsListeners(contexts));
        }
    }

    public class InitPermanentShopItemsSystem : IInitializeSystem
    {
        private readonly Contexts _contexts;

        [Inject]
        private readonly PermanentShopItemsConfig _permanentShopItemsConfig;

        public InitPermanentShopItemsSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
            // The field-injected config must be set before Initialize runs; each list entry
            // becomes its own entity, and duplicates give duplicate entities.
            List<PermanentShopItem> items = _permanentShopItemsConfig.items;
            foreach (PermanentShopItem item in items)
            {
                MetaEntity meta = _contexts.meta.CreateEntity();
                meta.AddPermanentShopItem(item);
            }
        }
    }

    public class NotifyPermanentShopItemsListeners : ReactiveSystem<MetaEntity>
    {
        private Contexts _contexts;
        private IGroup<MetaEntity> _listeners;
        private IGroup<MetaEntity> _permanentShopItems;

        public NotifyPermanentShopItemsListeners(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
            _listeners = _contexts.meta.GetGroup(MetaMatcher.PermanentShopItemsListener);
            _permanentShopItems = _contexts.meta.GetGroup(MetaMatcher.PermanentShopItem);
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.PermanentShopItem);
        }

        /// <summary>
        /// Every collected entity passes, so any addition of the component triggers a notification
        /// pass.
        /// </summary>
        protected override bool Filter(MetaEntity entity)
        {
            return true;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // The group snapshot, not the collected entities, is what listeners see, so they
            // always get the complete list; several additions in one frame produce a single call
            // per listener.
            MetaEntity[] currencyCardEntities = _permanentShopItems.GetEntities();
            foreach (MetaEntity listenerEntity in _listeners)
            {
                listenerEntity.permanentShopItemsListener.listener.OnPermanentShopItemsChanged(currencyCardEntities);
            }
        }
    }
}
