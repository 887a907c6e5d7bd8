/*
 * Finds the nearest ModalWindow among its parents in Awake and subscribes to that window's Opened
 * event. Each time the window opens, this object replays a scale-up pop-in from zero with an
 * overshoot.
 */
using DG.Tweening;
using Zalvevex.Common.GUI;
using UnityEngine;

namespace Zalvevex.UI
{
    public class WindowTweenBehaviour : UIEffectBehaviour
    {
        float Duration = 0.4f;

        Zalvevex.Common.GUI.ModalWindow _window;
        Tweener _inTween;
        Transform _transformCached;

        protected void Awake()
        {
            _transformCached = transform;

            // Must run before the subscription below, which reads _window.
            FindFirstParentPanel();

            _window.Opened
                   .Add(Window_Opened);
            SetupTweens();
        }

        void FindFirstParentPanel()
        {
            _window = GetComponentInParent<ModalWindow>();
        }

        void SetupTweens()
        {
            // From reverses the tween, so the scale animates from 0 up to the current scale.
            // SetUpdate(true) runs it on unscaled time so it still plays while the game is paused.
            // AutoKill is turned off so Restart can reuse the tween.
            _inTween = _transformCached.DOScale(0.0f, Duration)
                                       .From()
                                       .SetEase(Ease.OutBack)
                                       .SetAutoKill(false)
                                       .SetUpdate(true)
                                       .Pause();
        }

        void Window_Opened()
        {
            _inTween.Restart();
        }
    }
}
