/*
 * Shows a randomly chosen localized loading tip and fades its text in from fully transparent.
 */
using DG.Tweening;
using global::Zalvevex.Common;
using TMPro;
using UnityEngine;
using Zenject;

namespace Zalvevex
{
    public class LoadingTip : MonoBehaviour
    {
        public int tipCount = 19;
        private const string TIP = "loading_tip";

        private TextMeshProUGUI _text;

        [Inject]
        private LocalizationService _localization;

        void Start()
        {
            _text = GetComponent<TextMeshProUGUI>();
            _text.alpha = 0;
            _text.text = string.Empty;
            ShowRandomTip();
        }

        public void ShowRandomTip()
        {
            ChangeText();
            // Tweens alpha from its current value, so a second call while a tip is visible swaps
            // the text without a visible fade.
            DOTween.To(() => _text.alpha, x => _text.alpha = x, 1, 0.2f).SetEase(Ease.OutSine);
        }

        private void ChangeText()
        {
            // The integer overload of Random.Range excludes the upper bound, so with tipCount 19
            // the key runs from loading_tip0 to loading_tip18.
            var rnd = Random.Range(0, tipCount);
            _text.text = _localization.GetLocalizedText(TIP + rnd);
        }
    }
}
