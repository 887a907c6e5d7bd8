/*
 * Calls OnCurrencyChanged on every registered listener for each currency change event, passing the
 * old and new balance. Listeners are entities with a CurrencyChangedListener component, tracked
 * through a group built once in the constructor. Entities added later are therefore still
 * included.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Inventory.Currency
{
    public class NotifyCurrencyChangedListenersSystem : ReactiveSystem<MetaEntity>
    {
        private readonly Contexts _contexts;
        private IGroup<MetaEntity> _listenersGroup;

        public NotifyCurrencyChangedListenersSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
            _listenersGroup = _contexts.meta.GetGroup(MetaMatcher.CurrencyChangedListener);
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.CurrencyChanged);
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasCurrencyChanged;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // Example: two changes in one frame with three listeners make six calls, grouped by
            // change.
            foreach (var e in entities)
            foreach (var listenerEntity in _listenersGroup)
            {
                listenerEntity.currencyChangedListener.listener
                    .OnCurrencyChanged(e.currencyChanged.fromValue, e.currencyChanged.toValue);
            }
        }
    }
}
