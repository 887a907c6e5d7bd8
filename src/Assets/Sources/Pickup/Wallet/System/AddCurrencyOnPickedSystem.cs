/*
 * Adds coins to the currency service when a coin pickup is picked, scaling each pickup's
 * CurrencyAmount by the meta context's coins multiplier.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Effect.Pickup;
using Zalvevex.Inventory.Currency;
using UnityEngine;
using Zenject;

namespace Zalvevex.Effect.Pickup
{
    public class AddCurrencyOnPickedSystem : ReactiveSystem<CoreEntity>
    {
        private readonly Contexts _contexts;
        [Inject] private readonly CurrencyService _currencyService;

        public AddCurrencyOnPickedSystem(Contexts contexts) : base(contexts.core)
        {
            _contexts = contexts;
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.Pickup, CoreMatcher.Picked));
        }

        protected override bool Filter(CoreEntity entity)
        {
            return entity.isPickup && entity.hasPicked && entity.hasPickupConfig && entity.pickupConfig.configObject is CoinPickup;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            foreach (var entityTrigger in entities)
            {
                var pickupConfig = (CoinPickup)entityTrigger.pickupConfig.configObject;
                // The product is truncated to int: 5 coins with multiplier 1.5 give 7, and with
                // multiplier 0.19 give 0. The meta context must already hold a coins multiplier
                // when a coin is picked.
                _currencyService.AddCurrency((int)(pickupConfig.CurrencyAmount * _contexts.meta.coinsMultiplier.value));
            }
        }
    }
}
