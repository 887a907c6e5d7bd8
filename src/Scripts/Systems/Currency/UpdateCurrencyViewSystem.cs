/*
 * Pushes the current coin balance to every currency view entity in the core context whenever the
 * unique currency component is set or replaced.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Inventory.Currency
{
    public class UpdateCurrencyViewSystem : ReactiveSystem<MetaEntity>
    {
        private readonly Contexts _contexts;
        private readonly IGroup<CoreEntity> _views;

        public UpdateCurrencyViewSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
            _views = contexts.core.GetGroup(CoreMatcher.CurrencyView);
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.Currency);
        }

        protected override bool Filter(MetaEntity entity)
        {
            // Every collected entity is accepted; Execute ignores them and reads the unique
            // component.
            return true;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // The live balance is read once, so several changes in one frame refresh the views
            // only with the final value.
            var coins = _contexts.meta.currency.value;
            foreach (var e in _views)
            {
                e.currencyView.instance.SetCurrency((int) coins);
            }
        }
    }
}
