/*
 * Trigger that reports a pickup when the player's actor enters it. It resolves the entering
 * collider's IActor through a component cache and compares it with the player entity's actor, and
 * on a match it creates a new core entity holding a PickupCollision with this pickup's actor and
 * the player's. Any other collider, or a missing player or actor, produces nothing.
 */
using UnityEngine;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.Effect.Pickup
{
    // Only the player picks up: the scene's physics layers keep every other collider out.
    public class PickupTriggerBehaviour : TriggerBehaviour
    {
        [Inject] private readonly ComponentCache _componentCache;

        protected override void OnTriggerEnter(Collider other)
        {
            var target = _componentCache.GetComponent<IActor>(other.gameObject);
            var player = _contexts.core.playerEntity;
            if (target == null || player == null || !player.hasActor || player.actor.instance != target)
                return;

            var entity = _contexts.core.CreateEntity();
            entity.AddPickupCollision(_actor, target);
        }
    }
}
