// Stand-in for UnityEngine.Events (UnityAction, UnityEvent: a plain listener list) and the namespaces the game only imports.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    // An event field that Instantiate gives each copy as an event of its own, holding the original's listeners.
    internal interface ICopiedEvent
    {
        object Copy();
    }

    public class UnityEvent : ICopiedEvent
    {
        private readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void RemoveListener(UnityAction call)
        {
            listeners.Remove(call);
        }

        public void RemoveAllListeners()
        {
            listeners.Clear();
        }

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray())
            {
                call();
            }
        }

        object ICopiedEvent.Copy()
        {
            var copy = (UnityEvent)Activator.CreateInstance(GetType(), true);
            copy.listeners.AddRange(listeners);
            return copy;
        }
    }
}

namespace UnityEngine.Assertions
{
    internal static class Imported
    {
    }
}

namespace UnityEngine.Analytics
{
    internal static class Imported
    {
    }
}
