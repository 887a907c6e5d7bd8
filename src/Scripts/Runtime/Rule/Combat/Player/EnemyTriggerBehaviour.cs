/*
 * On every trigger enter, creates a core entity whose EnemyCollision pairs this object's actor
 * with the other collider's actor, which PlayerEnemyCollisionSystem then resolves.
 */
using UnityEngine;
using Zenject;
using DG.Tweening;
using Zalvevex.Common;

namespace Zalvevex.Combat
{
    public class EnemyTriggerBehaviour : TriggerBehaviour
    {
        [Inject] private readonly ComponentCache _componentCache;

        protected override void OnTriggerEnter(Collider other)
        {
            var entity = _contexts.core.CreateEntity();
            entity.AddEnemyCollision(_actor, _componentCache.GetComponent<IActor>(other.gameObject));
        }
    }
}
