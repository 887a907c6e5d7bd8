/*
 * Decides whether to show a free-coins notification or a button that doubles the round's coins
 * with a rewarded ad. It registers itself as a game-state listener on construction and clears the
 * ad-watched flag when the state leaves GameOver. The free-coins amount used in the comparison
 * with round coins comes from SetFreeCoinsValue and stays 0 until that is called.
 */
using Zalvevex.Common;
using Zalvevex.Inventory.PermanentItems;
using Zenject;

namespace Zalvevex.Inventory.Currency
{
    public class MonetizationService : IGameStateListener
    {
        private Contexts _contexts;

        [Inject]
        private readonly PermanentItemsService _permItemsService;

        [Inject]
        private readonly CurrencyConfig _currencyConfig;

        [Inject]
        private readonly IAdService _adService;

        private int _freeCoinsValue;
        private bool adWatched;


        protected MonetizationService(Contexts contexts)
        {
            _contexts = contexts;
            _contexts.meta.CreateEntity().AddGameStateListener(this);
        }

        public void QuestRewardsDoubled()
        {
            adWatched = true;
        }

        public void SetFreeCoinsValue(int val)
        {
            _freeCoinsValue = val;
        }

        public bool IsRingOfWealthOwned()
        {
            return _permItemsService.IsItemOwned(_currencyConfig.coinsMultiplierItem);
        }

        public bool ShouldDisplayFreeCoinsNotification()
        {
            // Free coins show when no ad was watched in this cycle and either timer has run out.
            // Either the multiplier item must also be owned, or the free amount must exceed the
            // coins collected this round.
            return !adWatched && IsFreeCoinsReady() && (IsRingOfWealthOwned() || RewardHigherThanRoundCoinsDoubled());
        }

        public bool ShouldDisplayDoubleCoinsButton()
        {
            // The double button appears only when the free-coins notification does not. The round
            // must also have collected at least minCoinsForAdDouble, with a rewarded ad ready.
            return !ShouldDisplayFreeCoinsNotification() && !adWatched
                                                         && _contexts.meta.roundEntity.currencyCollected.value >=
                                                         _currencyConfig.minCoinsForAdDouble
                                                         && _adService.IsAdReady(AdProvider.AdType.Rewarded);
        }

        private bool IsFreeCoinsReady()
        {
            return _contexts.meta.timeLeftToFreeCoins.value <= 0f
                   || _contexts.meta.timeLeftToCoinsAd.value <= 0f;
        }

        private bool RewardHigherThanRoundCoinsDoubled()
        {
            var totalCollectedCoins = _contexts.meta.roundEntity.currencyCollected.value;
            return totalCollectedCoins < _freeCoinsValue;
        }

        public void StateChanged(GameState prev, GameState current)
        {
            if (prev == GameState.GameOver)
            {
                adWatched = false;
            }
        }
    }
}
