/*
 * Core component recording the entity that picked up a pickup.
 */
using Entitas;

namespace Zalvevex.Effect.Pickup
{
    [Core]
    public class PickedComponent : IComponent
    {
        public CoreEntity owner;
    }
}
