/*
 * Core component linking a pickup entity to the config asset that created it.
 */
using Entitas;

namespace Zalvevex.Effect.Pickup
{
    [Core]
    public class PickupConfigComponent : IComponent
    {
        public Zalvevex.Effect.Pickup.Pickup configObject;
    }
}
