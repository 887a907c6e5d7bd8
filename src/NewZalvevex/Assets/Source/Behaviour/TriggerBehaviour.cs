/*
 * Base for trigger components: Awake caches the IActor on this object or a parent, and subclasses
 * turn Unity trigger entries into core entities.
 */
using UnityEngine;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex
{
    public abstract class TriggerBehaviour : MonoBehaviour
    {
        protected IActor _actor;

        [Inject]
        protected readonly Contexts _contexts;

        protected abstract void OnTriggerEnter(Collider other);

        protected TriggerBehaviour(){}    
        void Awake()
        {
            _actor = GetComponentInParent<IActor>();
        }
    }
}
