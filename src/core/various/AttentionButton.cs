/*
 * Loops an attention animation on a UI graphic, either a scale punch or an in-place jump as chosen
 * in the inspector. Awake builds the looping sequence once, so changing the mode later has no
 * effect. On and Off resume or pause that sequence.
 */
using DG.Tweening;
using Zalvevex.Sound;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex
{
    [RequireComponent(typeof(Graphic))]
    public class AttentionButton : MonoBehaviour
    {
        public enum AnimationType
        {
            Punch, Jump
        }

        private Graphic _graphic;
        private Sequence _sequence;

        public AnimationType HowShouldAnimate;
        public AudioClip Sound;
        [Inject]
        public SfxService _sfxService;

        [Header("Puch mode options")]
        public float punchSize = 0.1f;
        public float punchDuration = 0.5f;
        public int punchVibrato = 5;
        public float punchElasticity = 0.2f;

        [Header("Jump mode options")]
        public float jumpPower = 10f;
        public int numJumps = 3;
        public float jumpDuration = 1.5f;
        public float interval = 3f;

        void Awake()
        {
            _graphic = GetComponent<Graphic>();
            TweenSetup();
        }

        private void TweenSetup()
        {
            switch (HowShouldAnimate)
            {
                case AnimationType.Punch:
                    // Yoyo looping plays the punch forward and then backward with no end, since -1
                    // means infinite loops, and SetUpdate(true) keeps it on unscaled time.
                    _sequence = DOTween.Sequence().Append(_graphic.transform.DOPunchScale(
                        new Vector3(punchSize, punchSize, punchSize), punchDuration, punchVibrato, punchElasticity)).SetUpdate(true)
                        .SetLoops(-1, LoopType.Yoyo);

                    break;

                case AnimationType.Jump:
                    // The jump targets the current local position, so the graphic bounces in place
                    // numJumps times over jumpDuration and then waits interval seconds before
                    // restarting; with the defaults one cycle lasts 1.5 + 3 = 4.5 seconds.
                    _sequence = _graphic.transform.DOLocalJump(transform.localPosition, jumpPower, numJumps, jumpDuration).AppendInterval(interval).SetUpdate(true)
                        .SetLoops(-1, LoopType.Restart);

                    break;
                default:
                    break;
            }
        }

        public void On()
        {
            _sequence.Play();
        }

        public void Off()
        {
            _sequence.Pause();
        }

        private void PlaySound()
        {
            _sfxService.PlayClip(Sound);
        }
    }
}
