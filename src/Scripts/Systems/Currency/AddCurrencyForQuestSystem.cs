/*
 * Pays the gold reward of each quest entity flagged to claim it, using the reward for that quest's
 * tier. If the coins multiplier item is owned, the reward is scaled by the item's multiplier and
 * truncated to int. The result is added through CurrencyService, which raises the change event and
 * saves the balance.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using Zalvevex.Inventory.PermanentItems;
using Zenject;

namespace Zalvevex.Inventory.Currency
{
    public class AddCurrencyForQuestSystem : ReactiveSystem<MetaEntity>
    {
        [Inject]
        private readonly CurrencyService _currencyService;

        [Inject]
        private readonly CurrencyConfig _currencyConfig;

        [Inject]
        private readonly PermanentItemsService _permItemsService;

        public AddCurrencyForQuestSystem(Contexts contexts) : base(contexts.meta)
        {
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.AllOf(MetaMatcher.Quest, MetaMatcher.ClaimQuestReward));
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasQuest && entity.hasQuestTier && entity.flagClaimQuestReward;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            foreach (var e in entities)
            {
                // Each collected quest pays separately, so claiming two in one frame makes two
                // currency changes.
                var rewardValue = e.questAsset.asset.GetReward(e.questTier.value).gold;

                // Apply coins multiplier
                if (_permItemsService.IsItemOwned(_currencyConfig.coinsMultiplierItem))
                {
                    // Example: a reward of 15 with multiplier 1.5 gives 22.5, truncated to 22.
                    rewardValue = (int) (rewardValue * _currencyConfig.coinsMultiplierItem.multiplier);
                }

                _currencyService.AddCurrency(rewardValue);
            }
        }
    }
}
