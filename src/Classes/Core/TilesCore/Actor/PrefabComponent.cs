/*
 * Holds the prefab that ActorService instantiates and then removes from the entity.
 */
namespace Zalvevex {
    using Entitas;
    using UnityEngine;

    [Core, Tiles]
    public class PrefabComponent : IComponent {
        public GameObject value;
    }
}
