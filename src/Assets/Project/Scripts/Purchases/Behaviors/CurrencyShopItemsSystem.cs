/*
 * Loads currency shop items from configuration into the Entitas meta context and pushes the full
 * item set to registered listeners. The feature first runs an initialize step that creates one
 * entity per configured item. It then runs a reactive step that fires when a currency shop item
 * component is added. Listeners are meta entities carrying a currency shop items listener
 * component, and each one receives every item entity, not only the newly added ones.
 */
using Entitas;
using System.Collections.Generic;
using Zenject;

namespace Zalvevex.Purchases
{
    public class CurrencyShopItemsSystem : InjectableFeature
    {
        public CurrencyShopItemsSystem(Contexts contexts)
        {
            // Both systems are built before Initialize runs, so the reactive collector already
            // exists when the item entities are created and picks them up on its first execute.
            Add(new InitCurrencyShopItemsSystem(contexts));
            Add(new NotifyCurrencyShopItemsListeners(contexts));
        }
    }

    public class InitCurrencyShopItemsSystem : IInitializeSystem
    {
        private readonly Contexts _contexts;

        [Inject]
        private readonly CurrencyShopItemsConfig _currencyShopItemsConfig;

        public InitCurrencyShopItemsSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
            // The config is field-injected by Zenject, so injection must happen before Initialize;
            // an empty list creates no entities and triggers no notification.
            List<CurrencyShopItem> items = _currencyShopItemsConfig.items;
            foreach (CurrencyShopItem item in items)
            {
                MetaEntity meta = _contexts.meta.CreateEntity();
                meta.AddCurrencyShopItem(item);
            }
        }
    }

    public class NotifyCurrencyShopItemsListeners : ReactiveSystem<MetaEntity>
    {
        private Contexts _contexts;
        private IGroup<MetaEntity> _listeners;
        private IGroup<MetaEntity> _currencyShopItems;
        

        public NotifyCurrencyShopItemsListeners(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
            _listeners = _contexts.meta.GetGroup(MetaMatcher.CurrencyShopItemsListener);
            _currencyShopItems = _contexts.meta.GetGroup(MetaMatcher.CurrencyShopItem);
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.CurrencyShopItem);
        }

        protected override bool Filter(MetaEntity entity)
        {
            return true;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // The collected list is ignored: each listener gets a snapshot of the whole group, so
            // adding one item next to three existing ones passes four entities. A listener added
            // after the last addition gets no call until another item component is added.
            MetaEntity[] currencyCardEntities = _currencyShopItems.GetEntities();
            foreach (MetaEntity listenerEntity in _listeners)
            {
                listenerEntity.currencyShopItemsListener.listener.OnCurrencyShopItemsChanged(currencyCardEntities);
            }
        }
    }
}
