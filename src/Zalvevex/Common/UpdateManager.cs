/*
 * Fans one Unity Update out to IUpdateable listeners, each kept until it is a destroyed Unity
 * object.
 */
using System.Collections.Generic;

namespace Zalvevex.Common
{
    public interface IUpdateable
    {
        void UpdateCallback();
    }

    // Calls UpdateCallback of its subscribers (the top-level windows) once a frame.
    public class UpdateManager : Manager<UpdateManager>
    {
        private readonly List<IUpdateable> _listeners = new List<IUpdateable>();

        public void Subscribe(IUpdateable listener)
        {
            _listeners.Add(listener);
        }

        private void Update()
        {
            // Unity's overloaded bool is false for a destroyed object, so such listeners are
            // dropped before the calls.
            _listeners.RemoveAll(listener => listener is UnityEngine.Object unityObject && !unityObject);
            // Iterating a copy lets callbacks subscribe more listeners mid-loop.
            foreach (IUpdateable listener in _listeners.ToArray())
            {
                listener.UpdateCallback();
            }
        }
    }
}
