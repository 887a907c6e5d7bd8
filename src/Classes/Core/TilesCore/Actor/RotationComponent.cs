/*
 * Holds the forward direction that RenderActorRotationSystem applies to the actor.
 */
namespace Zalvevex.Actor {
    using Entitas;
    using UnityEngine;

    [Core, Tiles]
    public class RotationComponent : IComponent {
        public Vector3 forward;
    }
}
