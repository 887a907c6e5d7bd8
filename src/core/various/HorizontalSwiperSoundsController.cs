/*
 * Plays the configured swipe clip through the injected sound service each time the
 * HorizontalSwiper on the same GameObject raises SwiperMoved, subscribing in Awake.
 */
using Zalvevex.Sound;
using UnityEngine;
using Zenject;

namespace Zalvevex
{
    [RequireComponent(typeof(HorizontalSwiper))]
    public class HorizontalSwiperSoundsController : MonoBehaviour
    {
        [Inject] private readonly SfxService _sfxService;
        public AudioClip swipedSound;

        void Awake()
        {
            GetComponent<HorizontalSwiper>().SwiperMoved.Add(PlaySound);
        }

        private void PlaySound()
        {
            _sfxService.PlayClip(swipedSound);
        }
    }
}
