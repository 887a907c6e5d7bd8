/*
 * On trigger entry, records a collision between this object's actor and the entering object's
 * actor as a new core entity.
 */
using UnityEngine;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex
{
    public class CollisionTriggerBehaviour : TriggerBehaviour
    {

        [Inject]
        readonly ComponentCache _componentCache;

        public CollisionTriggerBehaviour() : base(){}
        protected override void OnTriggerEnter(Collider other)
        {
            CoreEntity entity = _contexts.core.CreateEntity();
            entity.AddCollision(_actor, _componentCache.GetComponent<IActor>(other.gameObject));
        }
    }
}
