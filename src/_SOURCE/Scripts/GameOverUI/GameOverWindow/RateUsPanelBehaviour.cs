/*
 * Game-over panel that asks the player to rate the app. It is offered only when the player has not
 * rated, enough time has passed since the last prompt, the meta level is high enough and the round
 * went well. Opening it shows the platform's native rating popup with localized texts and records
 * the current time. The popup's result decides whether the rated flag is stored before the window
 * closes.
 */
using Zalvevex.Common;
using Zalvevex.Common.GUI;
using Zalvevex.GameOverNotifications;
using Zalvevex.RateUs;
using UnityEngine;
using Zenject;

namespace Zalvevex.GameOverWindow
{
    public class RateUsPanelBehaviour : GameOverPanelBehaviour
    {
        [Inject]
        private readonly IStorageService _storageService;

        [Inject]
        private readonly LocalizationService _localizationService;

        [Inject]
        private readonly ModalService _modalService;

        [Inject]
        private readonly RateUsConfig _rateUsConfig;

        string appleId = "APPLE_APP_ID";

        protected override void Awake()
        {
            base.Awake();
            _window.Opened.Add(WindowOpened);
        }

        protected override void InjectGameOverWindowToPanels(GameOverWindowBehaviour gameOverWindow)
        {
        }

        void WindowOpened()
        {
            ShowNativeRateUsPopup();
            // HasPassedDelay measures from this timestamp, so every prompt, answered or not,
            // restarts the wait.
            _contexts.meta.ReplaceLastRateUsShownDate(UnbiasedTime.Instance.Now());
        }

        public override bool CanBeShown()
        {
            // All four conditions must hold; they are checked left to right with short-circuiting.
            return !HasRated() && HasPassedDelay() && HasMinLevel() && HadGoodRun();
        }

        bool HasMinLevel()
        {
            return _contexts.meta.metaLevel.value >= _rateUsConfig.minMetaLevel;
        }

        bool HasRated()
        {
            return _contexts.meta.hasRatedUs.value;
        }

        bool HasPassedDelay()
        {
            // Both times come from UnbiasedTime, and the gap is compared in seconds. For example,
            // a delay of 86400 with the last prompt 3600 s ago keeps the panel hidden.
            return (UnbiasedTime.Instance.Now() - _contexts.meta.lastRateUsShownDate.value).TotalSeconds >= _rateUsConfig.delayBeforeNextRateUs;
        }

        bool HadGoodRun()
        {
            MetaEntity roundEntity = _contexts.meta.roundEntity;
            // Any one threshold is enough: distance, experience or coins.
            return roundEntity.distance.value >= _rateUsConfig.minDistance ||
                    roundEntity.expGained.value >= _rateUsConfig.minExpGained ||
                    roundEntity.currencyCollected.value >= _rateUsConfig.minCoinsCollected;
        }

        private void ShowNativeRateUsPopup()
        {
            // The handler is subscribed to the static completion event before the popup starts. It
            // removes itself after one result, so each answer is handled once.
            AndroidRateUsPopUp.onRateUSPopupComplete += OnPopupComplete;
            NativeRateUS nativeRateUS = new NativeRateUS(_localizationService.GetLocalizedText("Rate_Header"),
                                                        _localizationService.GetLocalizedText("Rate_Content"),
                                                        _localizationService.GetLocalizedText("RATE_US_POPUP_RATE"),
                                                        _localizationService.GetLocalizedText("RATE_US_POPUP_LATER"),
                                                        _localizationService.GetLocalizedText("RATE_US_POPUP_DECLINE"));

            nativeRateUS.SetAppleId(appleId);
            nativeRateUS.SetAndroidLink("market://details?id=" + Application.identifier);
            nativeRateUS.InitRateUS();
        }

        private void OnPopupComplete(MessageState state)
        {
            switch (state)
            {
                case MessageState.RATED:
                    OnYesClick();
                    break;
                case MessageState.DECLINED:
                    OnDeclineClick();
                    break;
                case MessageState.REMIND:
                    OnLaterClick();
                    break;
                // Any other state only unsubscribes and leaves the window open.
                default:
                    break;
            }
            AndroidRateUsPopUp.onRateUSPopupComplete -= OnPopupComplete;
        }

        private void ShowIngameRateUsPopup()
        {
            // Modal version of the same prompt with the same texts and handlers. The close button
            // is disabled, so the player must choose one of the three buttons.
            ModalWindowParams rateModalParams = new ModalWindowParams()
                .SetContent(_localizationService.GetLocalizedText("Rate_Content"))
                .SetHeader(_localizationService.GetLocalizedText("Rate_Header"))
                .SetCloseEnable(false)
                .SetButtons(
                    new ButtonSetUp(_localizationService.GetLocalizedText("RATE_US_POPUP_RATE"), OnYesClick),
                    new ButtonSetUp(_localizationService.GetLocalizedText("RATE_US_POPUP_LATER"), OnLaterClick),
                    new ButtonSetUp(_localizationService.GetLocalizedText("RATE_US_POPUP_DECLINE"), OnDeclineClick, multiply: true)
                );

            _modalService.ShowModal(rateModalParams);
        }

        private void OnYesClick()
        {
            OpenURL.RateUs(Application.identifier);
            // Rating opens the store page for this app, then stores the rated flag.
            _storageService.SetBool("tbs.meta.ratedUs", true);
            _window.Close();
        }

        private void OnLaterClick()
        {
            _window.Close();
        }

        private void OnDeclineClick()
        {
            // Declining stores the same flag as rating, while Later stores nothing and relies on
            // the recorded prompt time.
            _storageService.SetBool("tbs.meta.ratedUs", true);
            _window.Close();
        }
    }
}
