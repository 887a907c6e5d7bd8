// Working replacement for Entitas' Context<TEntity>, IContext, IContexts and ContextInfo, written from the game's calls.
using System;
using System.Collections.Generic;

namespace Entitas
{
    public class ContextInfo
    {
        public readonly string name;
        public readonly string[] componentNames;
        public readonly Type[] componentTypes;

        public ContextInfo(string name, string[] componentNames, Type[] componentTypes)
        {
            this.name = name;
            this.componentNames = componentNames;
            this.componentTypes = componentTypes;
        }
    }

    public interface IContexts
    {
        IContext[] allContexts { get; }
    }

    public interface IContext
    {
        ContextInfo contextInfo { get; }
        int count { get; }
        void Reset();
    }

    public interface IContext<TEntity> : IContext where TEntity : class, IEntity
    {
        TEntity CreateEntity();
        bool HasEntity(TEntity entity);
        TEntity[] GetEntities();
        IGroup<TEntity> GetGroup(IMatcher<TEntity> matcher);
        void AddEntityIndex(IEntityIndex entityIndex);
        IEntityIndex GetEntityIndex(string name);
        void DestroyAllEntities();
    }

    public class Context<TEntity> : IContext<TEntity>, IEntityOwner where TEntity : class, IEntity
    {
        readonly int _totalComponents;
        readonly int _startCreationIndex;
        readonly ContextInfo _contextInfo;
        readonly Func<IEntity, IAERC> _aercFactory;
        readonly Stack<IComponent>[] _componentPools;
        readonly HashSet<TEntity> _entities = new HashSet<TEntity>();
        readonly Stack<TEntity> _reusableEntities = new Stack<TEntity>();
        readonly Dictionary<IMatcher<TEntity>, Group<TEntity>> _groups = new Dictionary<IMatcher<TEntity>, Group<TEntity>>();
        readonly List<Group<TEntity>>[] _groupsForIndex;
        readonly Dictionary<string, IEntityIndex> _entityIndices = new Dictionary<string, IEntityIndex>();
        int _creationIndex;
        TEntity[] _entitiesCache;

        /// <summary>
        /// Stores contextInfo unchecked, unlike Entitas, which makes a default one when it is null
        /// and throws when its component name count differs from totalComponents.
        /// </summary>
        public Context(int totalComponents, int startCreationIndex, ContextInfo contextInfo, Func<IEntity, IAERC> aercFactory)
        {
            _totalComponents = totalComponents;
            _startCreationIndex = startCreationIndex;
            _creationIndex = startCreationIndex;
            _contextInfo = contextInfo;
            _aercFactory = aercFactory;
            _componentPools = new Stack<IComponent>[totalComponents];
            _groupsForIndex = new List<Group<TEntity>>[totalComponents];
        }

        public ContextInfo contextInfo { get { return _contextInfo; } }
        public int count { get { return _entities.Count; } }

        /// <summary>
        /// No OnEntityCreated or OnGroupCreated events are raised here or in GetGroup, unlike
        /// Entitas' Context.
        /// </summary>
        public TEntity CreateEntity()
        {
            var entity = _reusableEntities.Count > 0 ? _reusableEntities.Pop() : Activator.CreateInstance<TEntity>();
            (entity as Entity).Initialize(this, _creationIndex++, _totalComponents, _componentPools, _contextInfo, _aercFactory(entity));
            _entities.Add(entity);
            _entitiesCache = null;
            entity.Retain(this);
            return entity;
        }

        public bool HasEntity(TEntity entity)
        {
            return _entities.Contains(entity);
        }

        public TEntity[] GetEntities()
        {
            if (_entitiesCache == null)
            {
                _entitiesCache = new TEntity[_entities.Count];
                _entities.CopyTo(_entitiesCache);
            }
            return _entitiesCache;
        }

        public IGroup<TEntity> GetGroup(IMatcher<TEntity> matcher)
        {
            Group<TEntity> group;
            if (_groups.TryGetValue(matcher, out group))
            {
                return group;
            }
            group = new Group<TEntity>(matcher);
            foreach (var entity in _entities)
            {
                group.Update(entity);
            }
            _groups.Add(matcher, group);
            foreach (var index in matcher.indices)
            {
                (_groupsForIndex[index] ?? (_groupsForIndex[index] = new List<Group<TEntity>>())).Add(group);
            }
            return group;
        }

        public void AddEntityIndex(IEntityIndex entityIndex)
        {
            if (_entityIndices.ContainsKey(entityIndex.name))
            {
                // Throws a plain EntitasException here and in GetEntityIndex, where Entitas throws
                // EntityIndexException.
                throw new EntitasException("Cannot add EntityIndex '" + entityIndex.name + "' to context '" + this + "'!",
                    "An EntityIndex with this name has already been added.");
            }
            _entityIndices.Add(entityIndex.name, entityIndex);
        }

        public IEntityIndex GetEntityIndex(string name)
        {
            IEntityIndex entityIndex;
            if (!_entityIndices.TryGetValue(name, out entityIndex))
            {
                throw new EntitasException("Cannot get EntityIndex '" + name + "' from context '" + this + "'!",
                    "No EntityIndex with this name has been added.");
            }
            return entityIndex;
        }

        public void DestroyAllEntities()
        {
            // Only destroys, unlike Entitas, which also clears its entity set afterwards and
            // throws ContextStillHasRetainedEntitiesException when destroyed entities are still
            // retained by other owners.
            foreach (var entity in GetEntities())
            {
                entity.Destroy();
            }
        }

        public void Reset()
        {
            DestroyAllEntities();
            _creationIndex = _startCreationIndex;
        }

        // Group memberships are all updated first, then the groups raise their events.
        void IEntityOwner.ComponentAddedOrRemoved(IEntity entity, int index, IComponent component)
        {
            var groups = _groupsForIndex[index];
            if (groups == null)
            {
                return;
            }
            var tEntity = (TEntity)entity;
            var count = groups.Count;
            var changes = new int[count];
            for (int i = 0; i < count; i++)
            {
                changes[i] = groups[i].Update(tEntity);
            }
            for (int i = 0; i < count; i++)
            {
                groups[i].Notify(changes[i], tEntity, index, component);
            }
        }

        void IEntityOwner.ComponentReplaced(IEntity entity, int index, IComponent previous, IComponent replacement)
        {
            var groups = _groupsForIndex[index];
            if (groups == null)
            {
                return;
            }
            var count = groups.Count;
            for (int i = 0; i < count; i++)
            {
                groups[i].UpdateEntity((TEntity)entity, index, previous, replacement);
            }
        }

        void IEntityOwner.Destroy(IEntity entity)
        {
            if (!_entities.Remove((TEntity)entity))
            {
                // Throws a plain EntitasException, where Entitas throws
                // ContextDoesNotContainEntityException; no OnEntityWillBeDestroyed or
                // OnEntityDestroyed events are raised either.
                throw new EntitasException("Cannot destroy " + entity + "!", "The context '" + this + "' does not contain this entity.");
            }
            _entitiesCache = null;
            (entity as Entity).RemoveAllAndDisable();
            entity.Release(this);
        }

        void IEntityOwner.Released(IEntity entity)
        {
            if (entity.isEnabled)
            {
                // Entitas throws EntityIsNotDestroyedException here.
                throw new EntitasException("Cannot release " + entity + "!", "An entity can only be released after it was destroyed.");
            }
            _reusableEntities.Push((TEntity)entity);
        }

        public override string ToString()
        {
            return _contextInfo.name;
        }
    }

    public static class ContextExtension
    {
        // Not Entitas API: a helper the game calls as if it were (RenderActorRotationSystem).
        public static int IndexOfComponentType<TEntity, TComponent>(this IContext<TEntity> context) where TEntity : class, IEntity
        {
            return Array.IndexOf(context.contextInfo.componentTypes, typeof(TComponent));
        }

        public static TEntity[] GetEntities<TEntity>(this IContext<TEntity> context, IMatcher<TEntity> matcher) where TEntity : class, IEntity
        {
            return context.GetGroup(matcher).GetEntities();
        }

        // Each matcher's group is collected on Added.
        public static ICollector<TEntity> CreateCollector<TEntity>(this IContext<TEntity> context, params IMatcher<TEntity>[] matchers) where TEntity : class, IEntity
        {
            var triggers = new TriggerOnEvent<TEntity>[matchers.Length];
            for (int i = 0; i < matchers.Length; i++)
            {
                triggers[i] = matchers[i].Added();
            }
            return context.CreateCollector(triggers);
        }

        public static ICollector<TEntity> CreateCollector<TEntity>(this IContext<TEntity> context, params TriggerOnEvent<TEntity>[] triggers) where TEntity : class, IEntity
        {
            var groups = new IGroup<TEntity>[triggers.Length];
            var groupEvents = new GroupEvent[triggers.Length];
            for (int i = 0; i < triggers.Length; i++)
            {
                groups[i] = context.GetGroup(triggers[i].matcher);
                groupEvents[i] = triggers[i].groupEvent;
            }
            return new Collector<TEntity>(groups, groupEvents);
        }
    }
}
