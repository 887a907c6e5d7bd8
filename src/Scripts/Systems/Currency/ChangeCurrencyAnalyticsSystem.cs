/*
 * Logs one currency_changed analytics event per balance-change entity, reporting the signed
 * difference under the coins parameter.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.Inventory.Currency
{
    public class ChangeCurrencyAnalyticsSystem : ReactiveSystem<MetaEntity>
    {
        [Inject]
        private readonly AnalyticsService _analyticsService;

        public ChangeCurrencyAnalyticsSystem(Contexts contexts) : base(contexts.meta)
        {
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
            foreach (var e in entities)
            {
                // Example: a change from 100 to 70 logs -30, while gains log positive values.
                var value = e.currencyChanged.toValue - e.currencyChanged.fromValue;
                _analyticsService.LogEvent("currency_changed", "coins", value);
            }
        }
    }
}
