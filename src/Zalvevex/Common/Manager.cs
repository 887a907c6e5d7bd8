using UnityEngine;

namespace Zalvevex.Common
{
    // One component of type T in the scene, found or made on first use.
    public class Manager<T> : MonoBehaviour where T : Manager<T>
    {
        private static T _instance;

        public static T Instance
        {
            get
            {
                if (!_instance)
                {
                    _instance = FindObjectOfType<T>();
                }
                if (!_instance)
                {
                    _instance = new GameObject(typeof(T).Name).AddComponent<T>();
                }
                return _instance;
            }
        }
    }
}
