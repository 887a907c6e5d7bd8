// Working replacement for Entitas' Group<TEntity> / IGroup<TEntity>, written from the game's calls.
using System.Collections.Generic;

namespace Entitas
{
    public delegate void GroupChanged<TEntity>(IGroup<TEntity> group, TEntity entity, int index, IComponent component) where TEntity : class, IEntity;

    public interface IGroup<TEntity> where TEntity : class, IEntity
    {
        event GroupChanged<TEntity> OnEntityAdded;
        event GroupChanged<TEntity> OnEntityRemoved;

        int count { get; }
        IMatcher<TEntity> matcher { get; }
        bool ContainsEntity(TEntity entity);
        TEntity[] GetEntities();
        TEntity GetSingleEntity();
        IEnumerator<TEntity> GetEnumerator();
    }

    public static class GroupExtension
    {
        // Not Entitas API: a helper the game calls as if it were (BoardService).
        public static List<TEntity> ToEntityList<TEntity>(this IGroup<TEntity> group) where TEntity : class, IEntity
        {
            return new List<TEntity>(group.GetEntities());
        }
    }

    public class Group<TEntity> : IGroup<TEntity> where TEntity : class, IEntity
    {
        public event GroupChanged<TEntity> OnEntityAdded;
        public event GroupChanged<TEntity> OnEntityRemoved;

        readonly IMatcher<TEntity> _matcher;
        readonly HashSet<TEntity> _entities = new HashSet<TEntity>();
        TEntity[] _entitiesCache;

        public Group(IMatcher<TEntity> matcher)
        {
            _matcher = matcher;
        }

        public int count { get { return _entities.Count; } }
        public IMatcher<TEntity> matcher { get { return _matcher; } }

        // Updates membership without events: 1 = added, -1 = removed (still retained until Notify), 0 = unchanged.
        internal int Update(TEntity entity)
        {
            if (entity.isEnabled && _matcher.Matches(entity))
            {
                if (!_entities.Add(entity))
                {
                    return 0;
                }
                _entitiesCache = null;
                entity.Retain(this);
                return 1;
            }
            if (!_entities.Remove(entity))
            {
                return 0;
            }
            _entitiesCache = null;
            return -1;
        }

        internal void Notify(int change, TEntity entity, int index, IComponent component)
        {
            if (change > 0)
            {
                OnEntityAdded?.Invoke(this, entity, index, component);
            }
            else if (change < 0)
            {
                OnEntityRemoved?.Invoke(this, entity, index, component);
                entity.Release(this);
            }
        }

        internal void UpdateEntity(TEntity entity, int index, IComponent previous, IComponent replacement)
        {
            if (_entities.Contains(entity))
            {
                // A replacement is reported only as a removal followed by an addition; Entitas
                // also raises OnEntityUpdated here, and this stub has no such event.
                OnEntityRemoved?.Invoke(this, entity, index, previous);
                OnEntityAdded?.Invoke(this, entity, index, replacement);
            }
        }

        public bool ContainsEntity(TEntity entity)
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

        public TEntity GetSingleEntity()
        {
            if (_entities.Count == 0)
            {
                return null;
            }
            if (_entities.Count > 1)
            {
                throw new EntitasException("Cannot get the single entity from " + this + "!\nGroup contains " + _entities.Count + " entities.",
                    "Make sure a group has at most one entity.");
            }
            return GetEntities()[0];
        }

        // Enumerates a snapshot, so entities may be changed or destroyed inside a foreach.
        public IEnumerator<TEntity> GetEnumerator()
        {
            return ((IEnumerable<TEntity>)GetEntities()).GetEnumerator();
        }

        public override string ToString()
        {
            return "Group(" + _matcher + ")";
        }
    }
}
