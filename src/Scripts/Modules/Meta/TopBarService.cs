/*
 * Shows and hides the top bar by fading its canvas group. A hide counter means nested hide
 * requests need as many shows before the bar returns. One fade tween is built at injection and
 * reused in both directions, and interactivity always follows whether the bar ends up shown.
 */
using DG.Tweening;
using Zalvevex.Inventory.Currency;
using UnityEngine;
using Zenject;

namespace Zalvevex.TopBar
{
    public class TopBarService
    {
        [Inject] private CanvasGroup _topBarObject;
        [Inject] private FirstRunService _firstRunService;

        private Tweener _alphaTween;
        private int _hideCounter;

        [Inject] private readonly CurrencyLabelBehaviour _currencyLabel;
        
        [Inject]
        public void Inject()
        {
            // Turning AutoKill off keeps the tween alive for reuse, and SetUpdate(true) lets it
            // run while Time.timeScale is zero.
            _alphaTween = _topBarObject
                .DOFade(0f, 0.25f)
                .SetAutoKill(false)
                .SetUpdate(true)
                .Pause();
            _hideCounter = 0;
        }
        
        public void HideTopBar()
        {
            SetTopBarActive(false);
        }

        public void ShowTopBar()
        {
            SetTopBarActive(true);
        }

        private void SetTopBarActive(bool isActive)
        {
            if (isActive)
            {
                // Example: Hide, Hide, Show leaves the counter at 1, so the bar stays hidden and
                // non-interactive; a second Show brings the counter to 0 and fades the bar in.
                _hideCounter--;

                if (_hideCounter <= 0)
                {
                    _alphaTween.PlayBackwards();
                    // Clamps extra shows to zero, so a Show with nothing hidden can't cancel out a
                    // later hide.
                    _hideCounter = 0;
                }
                else
                {
                    isActive = false;
                }
            }
            else
            {
                _hideCounter++;
            
                // Only the first hide fades the bar out; later hides only add to the count.
                if(_hideCounter <= 1)
                    _alphaTween.Restart();
            }
            
            _topBarObject.interactable = isActive;
            _topBarObject.blocksRaycasts = isActive;
        }

        public void SetShopButtonVisibility(bool value)
        {
            _currencyLabel.SetShopButtonVisibility(value);
        }
    }
}
