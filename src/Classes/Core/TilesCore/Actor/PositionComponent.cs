/*
 * Holds an entity's position vector in the Core and Tiles contexts.
 */
namespace Zalvevex {
    using Entitas;
    using UnityEngine;

    [Core, Tiles]
    public class PositionComponent : IComponent {
        public Vector3 value;
    }
}
