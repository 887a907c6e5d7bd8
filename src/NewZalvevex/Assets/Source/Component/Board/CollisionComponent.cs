/*
 * Entitas core component that records a collision between two actors: the one that collided and
 * its target.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;
using Zalvevex.Common;
using Zalvevex.Combat;

namespace Zalvevex.Board
{
    [Core]
    public class CollisionComponent : IComponent
    {
        public IActor collidedObject;
        public IActor target;
    }
}
