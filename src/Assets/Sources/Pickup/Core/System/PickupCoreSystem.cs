/*
 * Groups the pickup lifecycle in order: spawning on tiles, the collision system, destroying picked
 * pickups and clearing pickups at GameOver.
 */
using Zalvevex.Effect.Pickup;

namespace Zalvevex.Effect.Pickup
{
    public class PickupCoreSystem: InjectableFeature
    {
        public PickupCoreSystem(Contexts contexts)
        {
            Add(new SpawnPickupSystem(contexts));
            Add(new PickupCollisionSystem(contexts));
            Add(new PickPickupSystem(contexts));
            
            Add(new ClearRoundPickupsSystem(contexts));
        }
    }
}
