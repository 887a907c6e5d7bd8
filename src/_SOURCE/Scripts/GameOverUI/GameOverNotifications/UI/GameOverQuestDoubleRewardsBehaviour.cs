/*
 * Offers to double the gold of completed quests through a rewarded ad. Init stores the gold amount
 * to grant, and the click records an entity with twice that amount and shows the ad. On success
 * the gold is added and animated, the whole notification is hidden, the monetization service is
 * told the quest rewards were doubled, and the window's HasWatchedAd flag is set. On failure the
 * button stays only if another rewarded ad is ready.
 */
using UnityEngine;
using UnityEngine.UI;
using Zenject;
using Zalvevex.Common;
using Zalvevex.UI;
using Zalvevex.Experience;
using Zalvevex.Inventory.Currency;
using Zalvevex.GameOverWindow;
using Zalvevex.Purchases;

namespace Zalvevex.GameOverNotifications.UI
{
    public class GameOverQuestDoubleRewardsBehaviour : GameOverNotificationBehaviour
    {
        public Button doubleRewardsButton;
        public Transform startAnimateExpPosition;
        public Transform startAnimateCurrencyPosition;
        [Inject] private readonly IAdService _adService;
        [Inject] private readonly CurrencyService _currencyService;
        [Inject] private readonly AnimateCurrencyGainedService _animateCurrencyGainedService;
        [Inject] private readonly AnalyticsService _analyticsService;
        [Inject] private readonly MonetizationService _monetizationService;

        /// <summary>
        /// Gold granted on success, set by Init; it stays zero if Init is never called.
        /// </summary>
        private int _currencyToGain;
        
        public void Init(int currency)
        {
            _currencyToGain = currency;
            Refresh();
        }
        
        protected override void Awake()
        {
            base.Awake();
            doubleRewardsButton.onClick.AddListener(OnDoubleCoinsButtonClick);
        }

        private void OnDoubleCoinsButtonClick()
        {
            // With 40 gold to gain, the entity carries 80. The first argument is true here, while
            // the round-coins notification passes false.
            _contexts.meta.CreateEntity().AddDoubleAdSCReward(true, _currencyToGain * 2);

            _adService.ShowRewardedAd("DoubleCoins", OnAdWatched);
        }

        private void OnAdWatched(bool succesfull)
        {
            if(succesfull)
            {
                GiveGoldReward();
                gameObject.SetActive(false);
                _monetizationService.QuestRewardsDoubled();
                _gameOverWindow.HasWatchedAd = true;
            }
            else
            {
                doubleRewardsButton.gameObject.SetActive(_adService.IsAdReady(Zalvevex.Common.AdProvider.AdType.Rewarded));
            }
        }

        private void GiveGoldReward()
        {
            // Read before AddCurrency so the animation ends at the new balance, e.g. 100 + 40 =
            // 140.
            SecureInt gold = _contexts.meta.currency.value;
            _animateCurrencyGainedService.AddRequest(startAnimateCurrencyPosition.transform.position, gold + _currencyToGain);
            _currencyService.AddCurrency(_currencyToGain);
            _analyticsService.LogEvent("quest_double_rewards", "gold", _currencyToGain);
        }
    }
}
