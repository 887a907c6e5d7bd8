/*
 * Plays gacha animation sounds: once injection is done, it finds the GachaAnimationEvents
 * component among its children and registers three callbacks on it. Each callback passes its own
 * serialized clip to SfxService, which skips null clips and plays nothing while sound effects are
 * disabled.
 */
using UnityEngine;
using DG.Tweening;
using Zenject;
using Zalvevex.Gacha;

namespace Zalvevex.Sound {
    public class GachaSoundsController : MonoBehaviour {

        [Inject] SfxService _sfxService;

        public AudioClip landedSound;
        public AudioClip openedSound;
        public AudioClip wiggledSound;

        /// <summary>
        /// Runs as an injection method, so the SfxService field is already filled when callbacks
        /// are added; inactive children are searched too, and with no events component found no
        /// sound is ever hooked up.
        /// </summary>
        [Inject]
        void InitCallbacks() {
            var events = GetComponentInChildren<GachaAnimationEvents>(true);
            if (events == null) return;

            events.OnLanded.Add(OnLandedCallback);
            events.OnOpened.Add(OnOpenedCallback);
            events.OnWiggled.Add(OnWiggledCallback);
        }

        void OnWiggledCallback(){
            _sfxService.PlayClip(wiggledSound);
        }

        void OnOpenedCallback(){
            _sfxService.PlayClip(openedSound);
        }

        void OnLandedCallback(){
             _sfxService.PlayClip(landedSound);
        }
    }
}
