/*
 * Component holding the list of child entities for an entity.
 */
namespace Zalvevex.Actor {
    using System.Collections.Generic;
    using Entitas;

    [Core, Tiles]
    public class ChildrenComponent : IComponent {
        public List<IEntity> list;
    }
}
