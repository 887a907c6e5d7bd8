// Working replacement for Entitas' Collector<TEntity> / ICollector, written from the game's calls.
using System.Collections.Generic;
using System.Linq;

namespace Entitas
{
    public interface ICollector
    {
        int count { get; }
        IEnumerable<TCast> GetCollectedEntities<TCast>() where TCast : class, IEntity;
        void ClearCollectedEntities();
    }

    public interface ICollector<TEntity> : ICollector where TEntity : class, IEntity
    {
        HashSet<TEntity> collectedEntities { get; }
    }

    // Collects (and retains) the entities that enter and/or leave its groups until cleared.
    public class Collector<TEntity> : ICollector<TEntity> where TEntity : class, IEntity
    {
        readonly HashSet<TEntity> _collectedEntities = new HashSet<TEntity>();

        /// <summary>
        /// Subscribes to its groups at once and offers no Deactivate or Activate, unlike Entitas'
        /// Collector, so it keeps collecting for as long as its groups raise events.
        /// </summary>
        public Collector(IGroup<TEntity>[] groups, GroupEvent[] groupEvents)
        {
            if (groups.Length != groupEvents.Length)
            {
                throw new EntitasException("Unbalanced count with groups (" + groups.Length + ") and group events (" + groupEvents.Length + ").",
                    "Group and group event count must be equal.");
            }
            for (int i = 0; i < groups.Length; i++)
            {
                if (groupEvents[i] != GroupEvent.Removed)
                {
                    groups[i].OnEntityAdded += Collect;
                }
                if (groupEvents[i] != GroupEvent.Added)
                {
                    groups[i].OnEntityRemoved += Collect;
                }
            }
        }

        public HashSet<TEntity> collectedEntities { get { return _collectedEntities; } }
        public int count { get { return _collectedEntities.Count; } }

        public IEnumerable<TCast> GetCollectedEntities<TCast>() where TCast : class, IEntity
        {
            return _collectedEntities.Cast<TCast>();
        }

        public void ClearCollectedEntities()
        {
            foreach (var entity in _collectedEntities)
            {
                entity.Release(this);
            }
            _collectedEntities.Clear();
        }

        void Collect(IGroup<TEntity> group, TEntity entity, int index, IComponent component)
        {
            if (_collectedEntities.Add(entity))
            {
                entity.Retain(this);
            }
        }
    }
}
