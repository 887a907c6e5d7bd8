/*
 * Builds its panel from pooled copies of the element prefab, placed under content, which falls
 * back to this transform when unset. Clearing hands the elements back to the injected pool.
 */
using System.Collections.Generic;
using UnityEngine;
using Zenject;

namespace Zalvevex.Common.GUI
{
    // A panel of pooled elements, one per data item.
    public abstract class ScrolledList<TData, TElement> : MonoBehaviour where TElement : ScrolledListElement<TData>
    {
        public TElement elementPrefab;
        public Transform content;

        [Inject] private readonly ObjectPoolService _pool;

        private readonly List<TElement> _elements = new List<TElement>();

        protected virtual void Awake()
        {
            if (content == null)
            {
                content = transform;
            }
        }

        /// <summary>
        /// Call before LoadView when reloading, because LoadView appends without removing earlier
        /// elements.
        /// </summary>
        protected void CacheAndClearPanel()
        {
            foreach (TElement element in _elements)
            {
                _pool.Destroy(element.gameObject);
            }
            _elements.Clear();
        }

        protected void LoadView(List<TData> data)
        {
            foreach (TData item in data)
            {
                // Each element comes from the pool and is parented by SetData, in data order.
                TElement element = _pool.Create(elementPrefab.gameObject).GetComponent<TElement>();
                element.SetData(item, content);
                _elements.Add(element);
            }
        }
    }
}
