/*
 * Core component naming the entity whose position this one copies.
 */
namespace Zalvevex.Actor {
    using Entitas;

    [Core]
    public class LockPositionComponent : IComponent {
        public IEntity entity;
    }
}
