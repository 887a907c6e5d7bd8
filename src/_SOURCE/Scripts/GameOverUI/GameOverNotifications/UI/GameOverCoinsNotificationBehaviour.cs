/*
 * Shows the coins collected in the finished round and offers to double them through a rewarded ad.
 * Refresh caches the round's collected amount and decides whether to show the double button or the
 * owned-ring marker. The click reuses that cached amount, so Refresh must run before the button is
 * pressed. A successful ad adds the collected amount once more, animates the balance and sets the
 * window's HasWatchedAd flag, which makes IsAvailable false for the rest of that window. A failed
 * ad leaves the button visible only if another rewarded ad is ready.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zalvevex.Common;
using Zalvevex.Inventory.Currency;
using Zalvevex.GameOverWindow;
using Zenject;

namespace Zalvevex.GameOverNotifications.UI
{
    public class GameOverCoinsNotificationBehaviour : GameOverNotificationBehaviour
    {
        public TextMeshProUGUI coinsText;
        public Button doubleCoinsButton;
        public GameObject ring;
        
        [Inject] private readonly LocalizationService _localizationService;
        [Inject] private readonly IAdService _adService;
        [Inject] private readonly CurrencyService _currencyService;
        [Inject] private readonly AnimateCurrencyGainedService _animateCurrencyGainedService;
        [Inject] private readonly AnalyticsService _analyticsService;
        [Inject] private readonly MonetizationService _monetizationService;

        /// <summary>
        /// Round currency captured by Refresh. It is zero until Refresh has run and is not re-read
        /// when the ad returns.
        /// </summary>
        private int _currencyCollected;
        
        protected override void Awake()
        {
            base.Awake();
            doubleCoinsButton.onClick.AddListener(OnDoubleCoinsButtonClick);
        }

        public override void Refresh()
        {
            bool ringOfWealthIsOwned = _monetizationService.IsRingOfWealthOwned();
            _currencyCollected = _contexts.meta.roundEntity.currencyCollected.value;
            coinsText.text = string.Format(_localizationService.GetLocalizedText("GAMEOVER_COINS_COLLECTED"), _currencyCollected);
            // The double offer needs three things: no ring of wealth, the monetization service
            // allowing it, and the window not having shown completed quests.
            doubleCoinsButton.gameObject.SetActive(!ringOfWealthIsOwned
                                                 && _monetizationService.ShouldDisplayDoubleCoinsButton()
                                                 && !_gameOverWindow.HasShownCompletedQuests);
            ring.gameObject.SetActive(ringOfWealthIsOwned);
        }

        public override bool IsAvailable()
        {
            return _contexts.meta.roundEntity.currencyCollected.value > 0 && !_gameOverWindow.HasWatchedAd && _monetizationService.ShouldDisplayDoubleCoinsButton();
        }
        
        private void OnDoubleCoinsButtonClick()
        {
            // Records an entity carrying twice the cached amount before the ad starts; with 30
            // coins collected it holds 60.
            _contexts.meta.CreateEntity().AddDoubleAdSCReward(false, _currencyCollected*2);
            
            _adService.ShowRewardedAd("DoubleCoins", OnAdWatched);
        }

        private void OnAdWatched(bool succesfull)
        {
            if(succesfull)
            {
                // The balance is read before AddCurrency so the animation target equals the new
                // total: with 100 in the bank and 30 collected the target is 130, and then 30 is
                // added.
                SecureInt currencyInBank = _contexts.meta.currency.value;
                _animateCurrencyGainedService.AddRequest(doubleCoinsButton.transform.position, currencyInBank + _currencyCollected);
                _currencyService.AddCurrency(_currencyCollected);
                _analyticsService.LogEvent("round_double_rewards", "gold", _currencyCollected);
                doubleCoinsButton.gameObject.SetActive(false);
                _gameOverWindow.HasWatchedAd = true;
            }
            else
            {
                doubleCoinsButton.gameObject.SetActive(_adService.IsAdReady(Zalvevex.Common.AdProvider.AdType.Rewarded));
            }
        }
    }
}
