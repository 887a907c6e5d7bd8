/*
 * When a core entity becomes both a Pickup and Picked, this spawns the particle burst set on its
 * view. The PickupParticle behaviour on the actor's game object comes from the component cache. It
 * gives the prefab and how many seconds the spawned instance lives.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using UnityEngine;
using Zenject;

namespace Zalvevex.Effect.Pickup
{
    public class SpawnParticleOnPickedSystem : ReactiveSystem<CoreEntity>
    {
        [Inject] private readonly ComponentCache _componentCache;

        public SpawnParticleOnPickedSystem(Contexts contexts) : base(contexts.core)
        {
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.Pickup, CoreMatcher.Picked));
        }

        protected override bool Filter(CoreEntity entity)
        {
            // The collector can hold entities that have changed since they were collected, so this
            // rechecks both components. It also needs the actor for the lookup and the position as
            // the spawn point.
            return entity.isPickup && entity.hasPicked && entity.hasActor && entity.hasPosition;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            foreach (var pickup in entities)
            {
                // A view with no PickupParticle, or one without a prefab, spawns nothing.
                var pickupParticle = _componentCache.GetComponent<PickupParticle>(pickup.actor.instance.GetGameObject());
                if (pickupParticle == null || pickupParticle.particlePrefab == null)
                    continue;

                var particle = Object.Instantiate(pickupParticle.particlePrefab, pickup.position.value, Quaternion.identity);
                particle.Play();
                // The instance's game object is destroyed after lifetime seconds, which is 1
                // unless set otherwise. This system does not touch the pickup entity.
                Object.Destroy(particle.gameObject, pickupParticle.lifetime);
            }
        }
    }
}
