/*
 * Core component pairing a pickup's actor with the actor it collided with.
 */
using Entitas;

namespace Zalvevex.Effect.Pickup
{
    [Core]
    public class PickupCollisionComponent : IComponent
    {
        public IActor pickupActor;
        public IActor target;
    }
}
