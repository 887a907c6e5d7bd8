/*
 * Plays a sound when a pickup entity gets picked up: a reactive system collects core entities that
 * carry both the Pickup flag and Picked, then reads a PickupSound component from each entity's
 * actor GameObject and plays its clip. PickupSound is the plain holder for that clip.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using Strict;
using UnityEngine;
using Zenject;

namespace Zalvevex.Sound
{
    public class PickedPickupSoundSystem : ReactiveSystem<CoreEntity>
    {
        [Inject] readonly SfxService _sfxService;
        [Inject] readonly ComponentCache _componentCache;
        
        public PickedPickupSoundSystem(Contexts contexts) : base(contexts.core)
        {
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            // The collector fires when an entity comes to match both Pickup and Picked together.
            return context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.Pickup, CoreMatcher.Picked));
        }

        protected override bool Filter(CoreEntity entity)
        {
            // Rechecked here because an entity collected earlier may have lost either component
            // before Execute runs.
            return entity.isPickup && entity.hasPicked;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            foreach (var pickup in entities)
            {
                // The lookup goes through ComponentCache; a pickup whose GameObject has no
                // PickupSound is skipped without error.
                var pickupSound = _componentCache.GetComponent<PickupSound>(pickup.actor.instance.GetGameObject());
                if(pickupSound != null)
                    _sfxService.PlayClip(pickupSound.pickedSound);
            }
        }
    }

    public class PickupSound : MonoBehaviour
    {
        public AudioClip pickedSound;
    }
}
