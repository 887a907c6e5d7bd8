/*
 * Core components for chasing another entity and for the turn speed used while facing a
 * destination.
 */
using Entitas;

namespace Zalvevex.Movement.Destination
{
    [Core]
    public class DestinationTargetEntityComponent : IComponent
    {
        public CoreEntity value;
    }

    [Core]
    public class FaceDestinationComponent : IComponent
    {
        public float value;
    }
}
