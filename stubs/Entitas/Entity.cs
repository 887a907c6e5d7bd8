// Working replacement for Entitas' Entity, IComponent, retain counting (AERC) and EntitasException, written from the game's calls.
using System;
using System.Collections.Generic;
using System.Text;

namespace Entitas
{
    public interface IComponent
    {
    }

    public class EntitasException : Exception
    {
        public EntitasException(string message, string hint)
            : base(hint != null ? message + "\n" + hint : message)
        {
        }
    }

    public interface IAERC
    {
        int retainCount { get; }
        void Retain(object owner);
        void Release(object owner);
    }

    public sealed class UnsafeAERC : IAERC
    {
        int _retainCount;

        public int retainCount { get { return _retainCount; } }

        public void Retain(object owner)
        {
            _retainCount += 1;
        }

        public void Release(object owner)
        {
            _retainCount -= 1;
        }
    }

    public sealed class SafeAERC : IAERC
    {
        public readonly HashSet<object> owners = new HashSet<object>();

        public int retainCount { get { return owners.Count; } }

        public void Retain(object owner)
        {
            // Throws a plain EntitasException, where Entitas throws
            // EntityIsAlreadyRetainedByOwnerException.
            if (!owners.Add(owner))
            {
                throw new EntitasException("'" + owner + "' cannot retain the entity!", "The owner already retains it.");
            }
        }

        public void Release(object owner)
        {
            // Entitas throws EntityIsNotRetainedByOwnerException here.
            if (!owners.Remove(owner))
            {
                throw new EntitasException("'" + owner + "' cannot release the entity!", "The owner does not retain it.");
            }
        }
    }

    public interface IEntity
    {
        int creationIndex { get; }
        bool isEnabled { get; }
        IAERC aerc { get; }
        int retainCount { get; }

        void AddComponent(int index, IComponent component);
        void RemoveComponent(int index);
        void ReplaceComponent(int index, IComponent component);
        IComponent GetComponent(int index);
        bool HasComponent(int index);
        Stack<IComponent> GetComponentPool(int index);
        T CreateComponent<T>(int index) where T : new();
        void Destroy();
        void Retain(object owner);
        void Release(object owner);
    }

    // What an entity tells its context; Context<TEntity> implements it.
    internal interface IEntityOwner
    {
        void ComponentAddedOrRemoved(IEntity entity, int index, IComponent component);
        void ComponentReplaced(IEntity entity, int index, IComponent previous, IComponent replacement);
        void Destroy(IEntity entity);
        void Released(IEntity entity);
    }

    public class Entity : IEntity
    {
        IEntityOwner _owner;
        IComponent[] _components;
        Stack<IComponent>[] _componentPools;
        ContextInfo _contextInfo;
        int _creationIndex;
        bool _isEnabled;
        IAERC _aerc;

        public int creationIndex { get { return _creationIndex; } }
        public bool isEnabled { get { return _isEnabled; } }
        public IAERC aerc { get { return _aerc; } }
        public int retainCount { get { return _aerc.retainCount; } }

        internal void Initialize(IEntityOwner owner, int creationIndex, int totalComponents, Stack<IComponent>[] componentPools, ContextInfo contextInfo, IAERC aerc)
        {
            _owner = owner;
            _creationIndex = creationIndex;
            _components = new IComponent[totalComponents];
            _componentPools = componentPools;
            _contextInfo = contextInfo;
            _aerc = aerc;
            _isEnabled = true;
        }

        public void AddComponent(int index, IComponent component)
        {
            // Every failed check in Entity throws a plain EntitasException, where Entitas throws
            // subclasses such as EntityIsNotEnabledException, EntityAlreadyHasComponentException
            // or EntityDoesNotHaveComponentException.
            if (!_isEnabled)
            {
                throw new EntitasException("Cannot add component '" + NameOf(index) + "' to " + this + "!", "The entity is already destroyed.");
            }
            if (HasComponent(index))
            {
                throw new EntitasException("Cannot add component '" + NameOf(index) + "' to " + this + "!",
                    "You should check if an entity already has the component before adding it or use entity.ReplaceComponent().");
            }
            _components[index] = component;
            // Tells only the owning context, unlike Entitas' Entity, which raises OnComponentAdded
            // for any subscriber; Replace likewise stands in for OnComponentReplaced and
            // OnComponentRemoved.
            _owner.ComponentAddedOrRemoved(this, index, component);
        }

        public void RemoveComponent(int index)
        {
            if (!_isEnabled)
            {
                throw new EntitasException("Cannot remove component '" + NameOf(index) + "' from " + this + "!", "The entity is already destroyed.");
            }
            if (!HasComponent(index))
            {
                throw new EntitasException("Cannot remove component '" + NameOf(index) + "' from " + this + "!",
                    "You should check if an entity has the component before removing it.");
            }
            Replace(index, null);
        }

        public void ReplaceComponent(int index, IComponent component)
        {
            if (!_isEnabled)
            {
                throw new EntitasException("Cannot replace component '" + NameOf(index) + "' on " + this + "!", "The entity is already destroyed.");
            }
            if (HasComponent(index))
            {
                Replace(index, component);
            }
            else if (component != null)
            {
                AddComponent(index, component);
            }
        }

        void Replace(int index, IComponent replacement)
        {
            var previous = _components[index];
            if (replacement == previous)
            {
                _owner.ComponentReplaced(this, index, previous, replacement);
                return;
            }
            _components[index] = replacement;
            if (replacement != null)
            {
                _owner.ComponentReplaced(this, index, previous, replacement);
            }
            else
            {
                _owner.ComponentAddedOrRemoved(this, index, previous);
            }
            GetComponentPool(index).Push(previous);
        }

        public IComponent GetComponent(int index)
        {
            if (!HasComponent(index))
            {
                throw new EntitasException("Cannot get component '" + NameOf(index) + "' from " + this + "!",
                    "You should check if an entity has the component before getting it.");
            }
            return _components[index];
        }

        public bool HasComponent(int index)
        {
            return _components[index] != null;
        }

        public Stack<IComponent> GetComponentPool(int index)
        {
            return _componentPools[index] ?? (_componentPools[index] = new Stack<IComponent>());
        }

        public T CreateComponent<T>(int index) where T : new()
        {
            var pool = GetComponentPool(index);
            return pool.Count > 0 ? (T)pool.Pop() : new T();
        }

        public void Destroy()
        {
            if (!_isEnabled)
            {
                throw new EntitasException("Cannot destroy " + this + "!", "The entity is already destroyed.");
            }
            _owner.Destroy(this);
        }

        // Called by the context: disables the entity and removes all its components (groups are told of each removal).
        internal void RemoveAllAndDisable()
        {
            _isEnabled = false;
            for (int i = 0; i < _components.Length; i++)
            {
                if (_components[i] != null)
                {
                    Replace(i, null);
                }
            }
        }

        public void Retain(object owner)
        {
            _aerc.Retain(owner);
        }

        public void Release(object owner)
        {
            _aerc.Release(owner);
            if (_aerc.retainCount == 0)
            {
                // Entitas raises OnEntityReleased here instead of calling the context directly.
                _owner.Released(this);
            }
        }

        string NameOf(int index)
        {
            var names = _contextInfo.componentNames;
            return names != null && index < names.Length ? names[index] : index.ToString();
        }

        public override string ToString()
        {
            var sb = new StringBuilder("Entity_").Append(_creationIndex).Append('(');
            var first = true;
            for (int i = 0; i < _components.Length; i++)
            {
                if (_components[i] != null)
                {
                    sb.Append(first ? "" : ", ").Append(NameOf(i));
                    first = false;
                }
            }
            return sb.Append(')').ToString();
        }
    }
}
