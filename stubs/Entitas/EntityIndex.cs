// Working replacement for Entitas' entity indices (EntityIndex, PrimaryEntityIndex), written from the game's calls.
using System;
using System.Collections.Generic;

namespace Entitas
{
    public interface IEntityIndex
    {
        string name { get; }
    }

    // Follows a group: an entity is indexed under the key of the component that entered, and unindexed under the one that left.
    public abstract class AbstractEntityIndex<TEntity, TKey> : IEntityIndex where TEntity : class, IEntity
    {
        readonly Func<TEntity, IComponent, TKey> _getKey;

        protected AbstractEntityIndex(string name, IGroup<TEntity> group, Func<TEntity, IComponent, TKey> getKey)
        {
            this.name = name;
            _getKey = getKey;
            var indices = group.matcher.indices;
            foreach (var entity in group.GetEntities())
            {
                // Entities already in the group are keyed with their component when the matcher
                // has exactly one index, and with null otherwise; Entitas passes null for every
                // entity indexed at this point, so getKey must be able to read the key from the
                // entity itself.
                Add(getKey(entity, indices.Length == 1 ? entity.GetComponent(indices[0]) : null), entity);
            }
            group.OnEntityAdded += (g, entity, index, component) => Add(_getKey(entity, component), entity);
            group.OnEntityRemoved += (g, entity, index, component) => Remove(_getKey(entity, component), entity);
        }

        public string name { get; }

        protected abstract void Add(TKey key, TEntity entity);
        protected abstract void Remove(TKey key, TEntity entity);
    }

    public class EntityIndex<TEntity, TKey> : AbstractEntityIndex<TEntity, TKey> where TEntity : class, IEntity
    {
        readonly Dictionary<TKey, HashSet<TEntity>> _index = new Dictionary<TKey, HashSet<TEntity>>();

        public EntityIndex(string name, IGroup<TEntity> group, Func<TEntity, IComponent, TKey> getKey)
            : base(name, group, getKey)
        {
        }

        public HashSet<TEntity> GetEntities(TKey key)
        {
            HashSet<TEntity> entities;
            if (!_index.TryGetValue(key, out entities))
            {
                entities = new HashSet<TEntity>();
                _index.Add(key, entities);
            }
            return entities;
        }

        protected override void Add(TKey key, TEntity entity)
        {
            if (GetEntities(key).Add(entity))
            {
                entity.Retain(this);
            }
        }

        protected override void Remove(TKey key, TEntity entity)
        {
            if (GetEntities(key).Remove(entity))
            {
                entity.Release(this);
            }
        }
    }

    public class PrimaryEntityIndex<TEntity, TKey> : AbstractEntityIndex<TEntity, TKey> where TEntity : class, IEntity
    {
        readonly Dictionary<TKey, TEntity> _index = new Dictionary<TKey, TEntity>();

        public PrimaryEntityIndex(string name, IGroup<TEntity> group, Func<TEntity, IComponent, TKey> getKey)
            : base(name, group, getKey)
        {
        }

        public TEntity GetEntity(TKey key)
        {
            TEntity entity;
            return _index.TryGetValue(key, out entity) ? entity : null;
        }

        protected override void Add(TKey key, TEntity entity)
        {
            if (_index.ContainsKey(key))
            {
                throw new EntitasException("Entity for key '" + key + "' already exists in index '" + name + "'!",
                    "Only one entity for a primary key is allowed.");
            }
            _index.Add(key, entity);
            entity.Retain(this);
        }

        protected override void Remove(TKey key, TEntity entity)
        {
            TEntity indexed;
            if (_index.TryGetValue(key, out indexed) && indexed == entity)
            {
                _index.Remove(key);
                entity.Release(this);
            }
        }
    }
}
