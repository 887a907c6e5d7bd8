/*
 * Each collider that enters the trigger creates a new meta entity flagged isBonfireVisited, which
 * UnlockBiomeSystem and BonfireVisitedSystem then collect.
 */
using Zalvevex.Common;
using UnityEngine;
using Zenject;

namespace Zalvevex
{
    public class BonfireTriggerBehaviour : TriggerBehaviour
    {
        [Inject] private readonly ComponentCache _componentCache;

        protected override void OnTriggerEnter(Collider other)
        {
            MetaEntity bonFireEntity = _contexts.meta.CreateEntity();
            bonFireEntity.isBonfireVisited = true;
        }
    }
}
