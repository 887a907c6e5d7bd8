/*
 * Plays trap animation sounds: after injection it finds TrapAnimationEvents among its children and
 * links activation and shooting to serialized clips played through SfxService.
 */
using UnityEngine;
using Zenject;
using Zalvevex.Traps;

namespace Zalvevex.Sound {
    public class TrapsSoundsController : MonoBehaviour {

        [Inject] SfxService _sfxService;

        public AudioClip shootSound;
        public AudioClip activatedSound;

        /// <summary>
        /// Injection method, so _sfxService is set; with no events component under this object, no
        /// callbacks are registered.
        /// </summary>
        [Inject]
        void InitCallbacks()
        {
            var events = GetComponentInChildren<TrapAnimationEvents>(true);
            if (events == null) return;

            events.OnActivated.Add(OnActivatedCallback);
            events.OnDisactivated.Add(OnDisactivatedCallback);
            events.OnShoot.Add(OnShootCallback);
        }

        void OnShootCallback(){
            _sfxService.PlayClip(shootSound);
        }

        void OnDisactivatedCallback(){
        }

        void OnActivatedCallback(){
             _sfxService.PlayClip(activatedSound);
        }
    }


}
