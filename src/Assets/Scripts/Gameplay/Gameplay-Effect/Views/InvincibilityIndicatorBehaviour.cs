/*
 * Invincibility indicator that registers itself as the invincibility view in Awake and prepares a
 * paused, endlessly looping yoyo fade on the fill image. SetIndicator records the full cycle
 * count, rewinds the blink and shows the indicator while hiding defaultView. UpdateIndicator fills
 * by cycles left and hides the indicator at zero.
 */
using DG.Tweening;
using Zalvevex.Common;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex.Effect.Invincibility
{
    public class InvincibilityIndicatorBehaviour : MonoBehaviour, IInvincibilityView
    {
        [Inject] protected readonly Contexts _contexts;

        public Image fillImage;
        public GameObject defaultView;
        
        private int _startingValue;
        private Tweener _blinkTween;
        private int _dangerBlinkDuration;
        public float dangerBlinkRelativeDuration = 0.2f;

        private void Awake()
        {
            var entity = _contexts.core.CreateEntity();
            entity.AddInvincibilityView(this);
            _blinkTween = fillImage.DOFade(0, 0.15f)
                .SetLoops(-1, LoopType.Yoyo)
                .Pause();
        }

        private void Start()
        {
            RemoveIndicator();
        }

        public void SetIndicator(int newDuration)
        {
            _startingValue = newDuration;
            // With the default 0.2 and 20 cycles, blinking starts when 4 cycles remain; the
            // product is truncated, so 12 cycles gives 2.
            _dangerBlinkDuration = (int) (dangerBlinkRelativeDuration * newDuration);

            ResetBlinking();
            
            gameObject.SetActive(true);
            defaultView.SetActive(false);
        }

        private void ResetBlinking()
        {
            _blinkTween.Rewind();
        }

        public void UpdateIndicator(int cyclesLeft)
        {
            if (cyclesLeft <= 0)
                RemoveIndicator();
            else
                fillImage.fillAmount = (float) cyclesLeft / _startingValue;

            // Equality is checked, so blinking starts only if that exact count is reported.
            if (cyclesLeft == _dangerBlinkDuration)
                StartBlinking();
        }
        
        private void StartBlinking()
        {
            _blinkTween.Restart(true, -1);
        }

        private void RemoveIndicator()
        {
            defaultView.SetActive(true);
            gameObject.SetActive(false);
        }
    }
}
