using Entitas;

namespace Zalvevex.Effect.Pickup
{
    public class PickupCollisionComponent : IComponent
    {
        public IActor pickupActor;
        public IActor target;
    }
}
