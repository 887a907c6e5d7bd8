/*
 * Drives the revive modal. In Awake it registers itself in the UI context, finds its ad, free and
 * currency child buttons, and hooks its Window's Opened event. Outside code then toggles those
 * buttons, fills the price label and refreshes the countdown text. Each time the window opens,
 * OnReviveModalOpened blocks clicks for the configured lock time. Init and the setters rely on the
 * references gathered in Awake, so they must run after it.
 */
using Zalvevex.Common;
using Zalvevex.Common.GUI;
using Zalvevex.Inventory.Currency;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex.Revive
{
    public class ReviveModalView : MonoBehaviour, IView
    {
        [ Inject ] private readonly Contexts _contexts;
        [ Inject ] private readonly ReviveConfig _reviveConfig;
        [ Inject ] private readonly IAdService _adService;
        [ Inject ] private readonly LocalizationService _localizationService;
        [ Inject( Id = "unaffordable" ) ] private readonly Color _unaffordableColor;
        [ Inject ] private readonly CurrencyService _currencyService;

        public TextMeshProUGUI countdownText;

        private TextMeshProUGUI _reviveForCurrencyLabel;

        private ReviveAdRequestButton _reviveForAdButton;
        private ReviveFreeRequestButton _reviveForFreeButton;
        private RevivePayRequestButton _reviveForCurrencyButton;

        private CanvasGroup _canvasGroup;

        private void Awake()
        {
            // Publishes this view in the UI context so systems can reach its setters.
            _contexts.ui.ReplaceReviveModalView(this);

            _reviveForAdButton = GetComponentInChildren<ReviveAdRequestButton>();
            _reviveForCurrencyButton = GetComponentInChildren<RevivePayRequestButton>();
            _reviveForFreeButton = GetComponentInChildren<ReviveFreeRequestButton>();

            // The price label is the first TextMeshProUGUI found under the currency button.
            _reviveForCurrencyLabel = _reviveForCurrencyButton.GetComponentInChildren<TextMeshProUGUI>();

            // Hooking Opened means every opening applies the input lock again, not just the first
            // one.
            GetComponent<Window>()
               .Opened.Add( OnReviveModalOpened );

            _canvasGroup = GetComponent<CanvasGroup>();
        }

        public void OnReviveModalOpened()
        {
            // A lock time of zero or less leaves the group interactable. Otherwise clicks stay
            // blocked until Invoke runs UnlockInput that many seconds later.
            if ( _reviveConfig.inputLockTime > 0 )
            {
                _canvasGroup.interactable = false;
                Invoke( nameof( UnlockInput ), _reviveConfig.inputLockTime );
            }
        }

        private void UnlockInput()
        {
            _canvasGroup.interactable = true;
        }

        public void SetFreeReviveButtonActive( bool value )
        {
            _reviveForFreeButton.gameObject.SetActive( value );
        }

        private void SetAdReviveButtonActive( bool value )
        {
            _reviveForAdButton.gameObject.SetActive( value );
        }

        public void SetCurrencyReviveButtonActive( bool value )
        {
            _reviveForCurrencyButton.gameObject.SetActive( value );
        }

        public void Init()
        {
            var text = _localizationService.GetLocalizedText( "coin_revive_button_text" );
            // The localized text is a format string, and the revive price fills its numeric
            // placeholder.
            _reviveForCurrencyLabel.SetText( text, _contexts.meta.revivePrice.value );

            bool isAffordable = _currencyService.IsAffordable( _contexts.meta.revivePrice.value );
            // The label is white when the price can be paid and the injected unaffordable colour
            // otherwise.
            _reviveForCurrencyLabel.color = isAffordable ? Color.white : _unaffordableColor;
        }

        public void Refresh()
        {
            // Remaining time is rounded up, so 2.1 shows as 3, and 0 appears only once time
            // reaches zero or below.
            countdownText.text = string.Empty + Mathf.CeilToInt( _contexts.meta.reviveCountdown.timeLeft );
        }

        public void SetReviveForAdPossible( bool isPossible )
        {
            // The ad button shows only when the caller allows it and a rewarded ad is ready;
            // either being false hides it.
            SetAdReviveButtonActive( _adService.IsAdReady( AdProvider.AdType.Rewarded ) && isPossible );
        }
    }
}
