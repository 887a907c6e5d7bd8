/*
 * Sets the text of a label for the free coins offer. It shows claim text when free coins are
 * available, and an ad sprite when the ad cooldown has passed and the ad service reports a
 * rewarded ad ready. Otherwise it falls back to claim text. Awake registers this component as a
 * listener for all three conditions, and each callback ignores its argument and recomputes the
 * text from current state.
 */
using Zalvevex.Common;
using TMPro;
using UnityEngine;
using Zenject;

namespace Zalvevex.Purchases
{
    public class FreeCoinsAdPriceLabelBehaviour : MonoBehaviour, IFreeCoinsAvailableListener, ICoinsAdAvailableListener, IRewardedAdReadyListener
    {
        private TextMeshProUGUI _text;

        [Inject] private readonly Contexts _contexts;
        [Inject] private readonly LocalizationService _localizationService;
        [Inject] private readonly IAdService _adService;

        private void Awake()
        {
            // The text component must be fetched before RefreshText uses it, and the label is set
            // once before any notification arrives.
            _text = GetComponent<TextMeshProUGUI>();
            RefreshText();
            _contexts.meta.CreateEntity().AddFreeCoinsAvailableListener(this);
            _contexts.meta.CreateEntity().AddCoinsAdAvailableListener(this);
            _contexts.meta.CreateEntity().AddRewardedAdReadyListener(this);
        }

        private void RefreshText()
        {
            if (_contexts.meta.isFreeCoinsAvailable)
            {
                _text.SetText(_localizationService.GetLocalizedText("TEXT_CLAIM"));
            }
            else if (_contexts.meta.isCoinsAdAvailable && _adService.IsAdReady(AdProvider.AdType.Rewarded))
            {
                _text.SetText(string.Format("<sprite name=ad>"));
            }
            else
            {
                _text.SetText(_localizationService.GetLocalizedText("TEXT_CLAIM"));
            }
        }

        public void OnFreeCoinsAvailableChanged(bool isAvailable)
        {
            RefreshText();
        }

        public void OnCoinsAdAvailableChanged(bool isAvailable)
        {
            RefreshText();
        }

        public void OnRewardedAdReady(bool isReady)
        {
            RefreshText();
        }
    }
}
