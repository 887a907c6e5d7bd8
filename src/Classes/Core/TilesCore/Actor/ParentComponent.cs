/*
 * Links an entity to its parent, with a strategy for parent destruction.
 */
namespace Zalvevex.Actor {
    using Entitas;

    [Tiles, Core]
    public class ParentComponent : IComponent {
        public IEntity entity;
        public ParentDestroyedStrategy parentDestroyedStrategy;
    }
}
