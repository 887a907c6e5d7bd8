/*
 * When a permanent-item component is added or replaced with the configured coins multiplier item,
 * multiplies the unique coins multiplier by that item's multiplier. The factor is applied once per
 * batch, not once per matching entity. Example: from 1 with an item multiplier of 2, the result is
 * 2.
 */
using System.Collections.Generic;
using Entitas;
using Zenject;

namespace Zalvevex.Inventory.Currency
{
    public class AddCoinsMultiplierItemEffect : ReactiveSystem<MetaEntity>
    {
        private readonly Contexts _contexts;

        [Inject]
        private readonly CurrencyConfig _currencyConfig;

        public AddCoinsMultiplierItemEffect(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.PermanentItem);
        }

        protected override bool Filter(MetaEntity entity)
        {
            // Casting both sides to UnityEngine.Object makes == use Unity's object comparison for
            // the item assets.
            return entity.hasPermanentItem
                   && (UnityEngine.Object) entity.permanentItem.value == (UnityEngine.Object) _currencyConfig.coinsMultiplierItem;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            _contexts.meta.ReplaceCoinsMultiplier(_contexts.meta.coinsMultiplier.value
                                                        * _currencyConfig.coinsMultiplierItem.multiplier);
        }
    }
}
