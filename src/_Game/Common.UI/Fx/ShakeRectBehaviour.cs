/*
 * Builds one paused, reusable sequence in Awake that shakes the object vertically by up to 5 units
 * after startDelay. Play replays that same sequence from the start.
 */
using DG.Tweening;

using UnityEngine;

namespace Zalvevex.UI
{
    public class ShakeRectBehaviour : UIEffectBehaviour
    {
        public float startDelay = 1.0f;
        public float shakeDuration = 0.6f;

        Sequence _sequence;

        void Awake()
        {
            CreateSequence();
        }

        public void Play()
        {
            _sequence.Restart(true);
        }

        void CreateSequence()
        {
            _sequence = DOTween.Sequence();

            // The delay and duration are read only here, so changing them after Awake has no
            // effect.
            _sequence.Insert(startDelay, transform.DOShakePosition(shakeDuration, new Vector3(0f, 5f, 0f)))
                     .SetAutoKill(false)
                     .Pause();
        }
    }
}
