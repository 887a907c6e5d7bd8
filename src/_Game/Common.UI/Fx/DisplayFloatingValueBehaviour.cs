/*
 * Shows a text value at a world position. The text fades in after startDelay, holds, then fades
 * out while rising, and the supplied callback runs when the sequence completes. A new sequence is
 * built on every Play call.
 */
using DG.Tweening;

using TMPro;

using UnityEngine;
using UnityEngine.UI;

namespace Zalvevex.UI
{
    [RequireComponent(typeof(TextMeshProUGUI))]
    public class DisplayFloatingValueBehaviour : UIEffectBehaviour
    {
        public float startDelay = 0.4f;
        public float duration = 0.5f;

        TextMeshProUGUI _label;
        Color _defaultColor;

        System.Action _onFinishedCallback;

        void Awake()
        {
            _label = GetComponent<TextMeshProUGUI>();
            _defaultColor = _label.color;
        }

        public void Play(Vector3 worldPosition, string value, System.Action onFinishedCallback)
        {
            _onFinishedCallback = onFinishedCallback;

            // Keeps the original RGB at zero alpha so the fade-in ends at the color captured in
            // Awake.
            _label.color = new Color(_defaultColor.r, _defaultColor.g, _defaultColor.b, 0f);
            _label.text = value;
            _label.transform.position = worldPosition;

            PlaySequence();
        }

        void PlaySequence()
        {
            var sequence = DOTween.Sequence();

            // Kept alive and paused so the same tween can fade in forward and later be played
            // backwards to fade out.
            var fadeTween = DOTween.To(() => _label.color, x => _label.color = x, _defaultColor, 0.30f)
                                   .SetAutoKill(false)
                                   .Pause();

            sequence.InsertCallback(0f, () => gameObject.SetActive(true));
            // With the defaults, the label fades in from 0.4 to 0.7 seconds. At 0.9 seconds it
            // starts rising 100 units relative to its current position over 0.5 seconds, finishing
            // at 1.4 seconds, where OnComplete fires.
            sequence.Insert(startDelay + duration, transform.DOLocalMoveY(100f, 0.5f).SetRelative().SetEase(Ease.InCubic));
            sequence.InsertCallback(startDelay, () => fadeTween.Restart(true));
            // Reversing from the faded-in state takes the alpha back to 0 over the same 0.3
            // seconds.
            sequence.InsertCallback(startDelay + duration, () => fadeTween.PlayBackwards());

            sequence.OnComplete(OnSequenceFinished);
        }

        void OnSequenceFinished()
        {
            if (_onFinishedCallback != null)
            {
                _onFinishedCallback();
            }
        }
    }
}
