/*
 * Adds one unit of currency for each core entity newly flagged LootCoinDropped in this batch, so
 * three flags collected since the last run add 3.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Inventory.Currency;
using Zenject;

namespace Zalvevex.Effect.LootCoin
{
    public class AddDroppedCoinSystem : ReactiveSystem<CoreEntity>
    {
        /// <summary>
        /// Filled in by Zenject injection and must be set before Execute runs.
        /// </summary>
        [Inject] public CurrencyService _currencyService;
        
        public AddDroppedCoinSystem(Contexts contexts) : base(contexts.core)
        {
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(CoreMatcher.LootCoinDropped);
        }

        protected override bool Filter(CoreEntity entity)
        {
            return entity.isLootCoinDropped;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            _currencyService.AddCurrency(entities.Count);
        }
    }
}
