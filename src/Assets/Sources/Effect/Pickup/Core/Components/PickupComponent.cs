/*
 * Flag component marking core entities as pickups; BasicPickup.Create sets it.
 */
using Entitas;

namespace Zalvevex.Effect.Pickup
{
    [Core]
    public class PickupComponent : IComponent
    {
    }
}
