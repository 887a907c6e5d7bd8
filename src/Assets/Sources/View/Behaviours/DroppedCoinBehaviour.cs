/*
 * Plays a coin pop animation on a child image, rewinds it and then calls the caller's callback, so
 * the same object can play again.
 */
using System;
using DG.Tweening;
using UnityEngine;
using Zenject;

namespace Zalvevex.Effect.LootCoin
{
    public class DroppedCoinBehaviour : MonoBehaviour
    {
        [Inject] protected readonly Contexts _contexts;
        private UnityEngine.UI.Image _coinImage;
        
        private Sequence _sequence;
        private float _startingValue;
        private Action _onFinishedAction;


        /// <summary>
        /// The sequence is built once, paused and not auto-killed so Play can reuse it. The fade
        /// starts at 0.5s and overlaps the last 0.25s of the 0.75s rise.
        /// </summary>
        private void Awake()
        {
            _coinImage = GetComponentInChildren<UnityEngine.UI.Image>(true);
            
            // sequence
            _sequence = DOTween.Sequence()
                .Append(_coinImage.rectTransform.DOAnchorPosY(_coinImage.rectTransform.anchoredPosition.y + 1.5f, 0.75f).SetEase(Ease.OutBack))
                .Insert(0.5f, _coinImage.DOFade(0.0f, 0.25f))
                .AppendCallback(OnSequenceFinish)
                .SetAutoKill(false)
                .Pause();
            
        }

        private void OnDestroy()
        {
            _sequence?.Kill();
        }

        public void Play(Action destroy)
        {
            _onFinishedAction = destroy;
            
            _sequence.Play();
        }

        private void OnSequenceFinish()
        {
            // Rewinding before the callback restores the original position and full opacity for
            // the next Play.
            _sequence.Rewind();

            _onFinishedAction?.Invoke();
        }
    }
}
