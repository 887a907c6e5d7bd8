/*
 * A perk tooltip that pops in from zero scale when opened and shrinks away on the next mouse
 * press. That press also sets a lock that blocks Open until the button is released, so the closing
 * click cannot reopen it.
 */
using DG.Tweening;
using TMPro;
using Zalvevex.Effect.Perk;
using UnityEngine;

namespace Zalvevex
{
    public class PerkTooltip : MonoBehaviour
    {
        public TextMeshProUGUI perkLabel;

        GameObject _tooltip;

        Tweener _appearTween;

        Tweener _disappearTween;

        bool _isOpen;

        bool _isLocked;

        void Awake()
        {
            _isOpen = false;
            _tooltip = gameObject;
            var transform = _tooltip.transform;
            transform.localScale = Vector3.zero;
            // Both tweens are paused and kept alive so they can be restarted on every open and
            // close.
            _appearTween = transform.DOScale(1, 0.3f).SetEase(Ease.OutBack).Pause().SetAutoKill(false);
            _disappearTween = transform.DOScale(0, 0.3f).SetEase(Ease.OutQuart).Pause().SetAutoKill(false);
        }

        public void Open(PerkConfig perk)
        {
            if(!_isLocked)
            {
                _appearTween.Restart();
                perkLabel.text = perk.description;
                _isOpen = true;
            }
        }

        void Update()
        {
            // Mouse-up is checked only on frames that do not close the tooltip.
            if(_isOpen && Input.GetMouseButtonDown(0))
            {
                _disappearTween.Restart();
                _isOpen = false;
                _isLocked = true;
            }
            else if(Input.GetMouseButtonUp(0))
            {
                _isLocked = false;
            }
        }
    }
}
