/*
 * A DOTween fade of a CanvasGroup set in the inspector, by default 0.2 seconds from alpha 0 to 1.
 */
using DG.Tweening;
using UnityEngine;

namespace Zalvevex.Common.GUI
{
    // A window's open or close fade: alpha from 'from' to 'to'.
    public class CanvasGroupAnimation : MonoBehaviour
    {
        public float from;
        public float to = 1f;
        public float duration = 0.2f;
        public Ease ease = Ease.OutSine;

        private DG.Tweening.Tween _tween;

        public void Initialize(CanvasGroup canvasGroup)
        {
            // Stops any fade in progress by pausing it.
            _tween?.Pause();
        }

        public void Animate(CanvasGroup canvasGroup)
        {
            _tween?.Pause();
            // Alpha jumps to the start value, and a new fade replaces the paused one.
            canvasGroup.alpha = from;
            _tween = canvasGroup.DOFade(to, duration).SetEase(ease);
        }
    }
}
