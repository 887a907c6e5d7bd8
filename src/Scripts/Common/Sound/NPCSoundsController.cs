/*
 * Plays NPC animation sounds: after injection it looks up PickupDroppingNPCAnimationEvents among
 * its children, including inactive ones, and links the sleep, wake-up and disappear events to
 * their serialized clips. Playback goes through SfxService, which ignores null clips and the
 * disabled state.
 */
using UnityEngine;
using Zenject;
using Zalvevex.NPC;

namespace Zalvevex.Sound {
    public class NPCSoundsController : MonoBehaviour {

        [Inject] SfxService _sfxService;

        public AudioClip sleepingSound;
        public AudioClip wokeUpSound;
        public AudioClip vanishedSound;

        /// <summary>
        /// Being an injection method, this runs after _sfxService is set; if no events component
        /// exists under this object, the method returns and the NPC stays silent.
        /// </summary>
        [Inject]
        void InitCallbacks()
        {
            var events = GetComponentInChildren<PickupDroppingNPCAnimationEvents>(true);
            if (events == null) return;

            events.OnDisappear.Add(OnDisappearedCallback);
            events.OnSleeps.Add(OnSleepsCallback);
            events.OnWokeUp.Add(OnWokeUpCallback);
        }

        void OnWokeUpCallback(){
            _sfxService.PlayClip(wokeUpSound);
        }

        void OnSleepsCallback(){
            _sfxService.PlayClip(sleepingSound);
        }

        void OnDisappearedCallback(){
             _sfxService.PlayClip(vanishedSound);
        }
    }


}
