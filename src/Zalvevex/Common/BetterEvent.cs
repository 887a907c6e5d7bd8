/*
 * Plain and single-argument listener lists; invoking walks a copy, so a listener may change the
 * list while being called. The generic form has no Remove. Capacity only presizes the list, four
 * by default.
 */
using System;
using System.Collections.Generic;

namespace Zalvevex.Common
{
    // A list of listeners; a listener added or removed during Invoke takes effect from the next Invoke.
    public class BetterEvent
    {
        private readonly List<Action> _listeners;

        public BetterEvent() : this(4)
        {
        }

        public BetterEvent(int capacity)
        {
            _listeners = new List<Action>(capacity);
        }

        public void Add(Action listener)
        {
            // Duplicates are allowed; a listener added twice runs twice per Invoke.
            _listeners.Add(listener);
        }

        public void Remove(Action listener)
        {
            // Removes only the first matching entry, so one copy of a doubly added listener stays.
            _listeners.Remove(listener);
        }

        public void Invoke()
        {
            foreach (Action listener in _listeners.ToArray())
            {
                listener();
            }
        }
    }

    public class BetterEvent<T>
    {
        private readonly List<Action<T>> _listeners;

        public BetterEvent() : this(4)
        {
        }

        public BetterEvent(int capacity)
        {
            _listeners = new List<Action<T>>(capacity);
        }

        public void Add(Action<T> listener)
        {
            _listeners.Add(listener);
        }

        public void Invoke(T value)
        {
            foreach (Action<T> listener in _listeners.ToArray())
            {
                listener(value);
            }
        }
    }
}
