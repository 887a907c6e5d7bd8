/*
 * Gives an entity a view object. The prefab is created through the object pool, the object's
 * IActor is attached when present, and the entity's Prefab component is then removed.
 */
namespace Zalvevex.Actor {
    using Common;
    using Entitas;
    using UnityEngine;
    using Zenject;

    public class ActorService {
        [Inject] private readonly ObjectPoolService _objectPool;
        [Inject] private readonly ComponentCache _componentCache;

        public void AddActorFromPrefab(IEntity entity, GameObject prefab) {
            GameObject actorGameObject = _objectPool.Create(prefab);
            IActor actor = _componentCache.GetComponent<IActor>(actorGameObject);
            if (actor != null) {
                var actorEntity = (IActorEntity)entity;
                actorEntity.AddActor(actor);
            }

            var prefabEntity = (IPrefabEntity) entity;
            // This runs even when no IActor was found, so the prefab component is removed either
            // way.
            if (prefabEntity.hasPrefab) {
                prefabEntity.RemovePrefab();
            }
        }
    }
}
