/*
 * Caches GetComponent results per GameObject, keyed by the requested type. A missing component is
 * not cached, so it is searched for again on each call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Zalvevex.Common
{
    // GetComponent with the found components remembered per GameObject and type.
    public class ComponentCache
    {
        private readonly Dictionary<GameObject, Dictionary<Type, object>> _cache = new Dictionary<GameObject, Dictionary<Type, object>>();

        public T GetComponent<T>(GameObject gameObject)
        {
            if (!_cache.TryGetValue(gameObject, out Dictionary<Type, object> components))
            {
                components = new Dictionary<Type, object>();
                _cache[gameObject] = components;
            }
            // Unity's overloaded bool makes a destroyed component false, so it falls through to a
            // fresh GetComponent; non-Unity objects are returned as they are.
            if (components.TryGetValue(typeof(T), out object cached) && (!(cached is UnityEngine.Object unityObject) || unityObject))
            {
                return (T)cached;
            }
            T component = gameObject.GetComponent<T>();
            if (component != null)
            {
                components[typeof(T)] = component;
            }
            return component;
        }
    }
}
