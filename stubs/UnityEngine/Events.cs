// Stand-in for UnityEngine.Events (UnityAction, UnityEvent: a plain listener list) and the namespaces the game only imports.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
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
