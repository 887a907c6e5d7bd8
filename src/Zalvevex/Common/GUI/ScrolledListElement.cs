using UnityEngine;

namespace Zalvevex.Common.GUI
{
    // An element of a list or carousel showing one data item.
    public class ScrolledListElement<T> : MonoBehaviour
    {
        protected Transform _transform;

        public T DataCache { get; private set; }

        public virtual void SetData(T data, Transform parentTransform)
        {
            DataCache = data;
            _transform = transform;
            _transform.SetParent(parentTransform, false);
        }
    }
}
