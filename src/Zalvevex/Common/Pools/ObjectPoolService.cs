/*
 * Keeps a stack of inactive free instances per prefab and remembers each instance's prefab. Create
 * takes a free instance or makes a new one, places it and activates it. Destroy pushes a pooled
 * instance back inactive, while objects this pool did not make are destroyed for real. Prewarm
 * fills a prefab's stack up to a count in advance, for one prefab or for each entry of a
 * PrewarmConfig.
 */
using System.Collections.Generic;
using UnityEngine;
using Zenject;

namespace Zalvevex.Common
{
    // Instances of prefabs, made and injected as Zenject's InstantiatePrefab does, kept inactive when destroyed and reused.
    public class ObjectPoolService
    {
        private readonly DiContainer _container;
        private readonly Dictionary<GameObject, Stack<GameObject>> _free = new Dictionary<GameObject, Stack<GameObject>>();
        private readonly Dictionary<GameObject, GameObject> _prefabOf = new Dictionary<GameObject, GameObject>();
        /// <summary>
        /// Instances currently on a free stack; a second Destroy of the same instance is ignored,
        /// so it is never pushed twice.
        /// </summary>
        private readonly HashSet<GameObject> _pooled = new HashSet<GameObject>();

        public ObjectPoolService(DiContainer container)
        {
            _container = container;
        }

        public GameObject Create(GameObject prefab)
        {
            GameObject instance = Take(prefab);
            instance.SetActive(true);
            return instance;
        }

        public GameObject Create(GameObject prefab, Vector3 position, Quaternion rotation)
        {
            GameObject instance = Take(prefab);
            // Placement is set before activation, so enable-time code sees the final position and
            // rotation.
            instance.transform.position = position;
            instance.transform.rotation = rotation;
            instance.SetActive(true);
            return instance;
        }

        public void Destroy(GameObject instance)
        {
            if (!_prefabOf.TryGetValue(instance, out GameObject prefab))
            {
                Object.Destroy(instance);
                return;
            }
            if (_pooled.Add(instance))
            {
                instance.SetActive(false);
                FreeOf(prefab).Push(instance);
            }
        }

        public void Prewarm(GameObject prefab, int count)
        {
            Stack<GameObject> free = FreeOf(prefab);
            // Tops the stack up to count rather than adding count: with 3 free and count 5, two
            // are made.
            while (free.Count < count)
            {
                GameObject instance = Instantiate(prefab);
                _pooled.Add(instance);
                free.Push(instance);
            }
        }

        public void Prewarm(PrewarmConfig config)
        {
            foreach (Prewarm entry in config.list)
            {
                Prewarm(entry.prefab, entry.count);
            }
        }

        private GameObject Take(GameObject prefab)
        {
            Stack<GameObject> free = FreeOf(prefab);
            // Popped instances that Unity has destroyed meanwhile are dropped until a live one
            // turns up.
            while (free.Count > 0)
            {
                GameObject instance = free.Pop();
                _pooled.Remove(instance);
                if (instance)
                {
                    return instance;
                }
            }
            return Instantiate(prefab);
        }

        // Made inactive and injected before any Awake, then left inactive for the caller to activate.
        private GameObject Instantiate(GameObject prefab)
        {
            bool prefabActive = prefab.activeSelf;
            prefab.SetActive(false);
            GameObject instance = Object.Instantiate(prefab);
            // Only the prefab's own state is restored; the copy stays inactive.
            prefab.SetActive(prefabActive);
            foreach (MonoBehaviour behaviour in instance.GetComponentsInChildren<MonoBehaviour>(true))
            {
                // Every MonoBehaviour in the copy, inactive children included, is injected from
                // this pool's container.
                _container.Inject(behaviour);
            }
            // Recording the prefab lets Destroy return the instance to its stack later.
            _prefabOf[instance] = prefab;
            return instance;
        }

        private Stack<GameObject> FreeOf(GameObject prefab)
        {
            if (!_free.TryGetValue(prefab, out Stack<GameObject> free))
            {
                free = new Stack<GameObject>();
                _free[prefab] = free;
            }
            return free;
        }
    }
}
