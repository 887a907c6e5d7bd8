// Working replacement for Entitas' systems: the system interfaces, Systems, ReactiveSystem, MultiReactiveSystem and the global Feature.
using System;
using System.Collections.Generic;

namespace Entitas
{
    public interface ISystem
    {
    }

    public interface IInitializeSystem : ISystem
    {
        void Initialize();
    }

    public interface IExecuteSystem : ISystem
    {
        void Execute();
    }

    public interface ICleanupSystem : ISystem
    {
        void Cleanup();
    }

    public interface ITearDownSystem : ISystem
    {
        void TearDown();
    }

    public class Systems : IInitializeSystem, IExecuteSystem, ICleanupSystem, ITearDownSystem
    {
        protected readonly List<IInitializeSystem> _initializeSystems = new List<IInitializeSystem>();
        protected readonly List<IExecuteSystem> _executeSystems = new List<IExecuteSystem>();
        protected readonly List<ICleanupSystem> _cleanupSystems = new List<ICleanupSystem>();
        protected readonly List<ITearDownSystem> _tearDownSystems = new List<ITearDownSystem>();

        public virtual Systems Add(ISystem system)
        {
            if (system is IInitializeSystem initializeSystem) _initializeSystems.Add(initializeSystem);
            if (system is IExecuteSystem executeSystem) _executeSystems.Add(executeSystem);
            if (system is ICleanupSystem cleanupSystem) _cleanupSystems.Add(cleanupSystem);
            if (system is ITearDownSystem tearDownSystem) _tearDownSystems.Add(tearDownSystem);
            return this;
        }

        public virtual void Initialize()
        {
            for (int i = 0; i < _initializeSystems.Count; i++) _initializeSystems[i].Initialize();
        }

        public virtual void Execute()
        {
            for (int i = 0; i < _executeSystems.Count; i++) _executeSystems[i].Execute();
        }

        public virtual void Cleanup()
        {
            for (int i = 0; i < _cleanupSystems.Count; i++) _cleanupSystems[i].Cleanup();
        }

        public virtual void TearDown()
        {
            for (int i = 0; i < _tearDownSystems.Count; i++) _tearDownSystems[i].TearDown();
        }
    }

    // Runs Execute(List) on the collected entities that pass Filter; they stay retained until that call returns.
    public abstract class ReactiveSystem<TEntity> : IExecuteSystem where TEntity : class, IEntity
    {
        /// <summary>
        /// This system has no Activate, Deactivate or Clear as in Entitas, so its collector cannot
        /// be switched off or emptied through it.
        /// </summary>
        readonly ICollector<TEntity> _collector;
        readonly List<TEntity> _buffer = new List<TEntity>();

        protected ReactiveSystem(IContext<TEntity> context)
        {
            _collector = GetTrigger(context);
        }

        protected ReactiveSystem(ICollector<TEntity> collector)
        {
            _collector = collector;
        }

        protected abstract ICollector<TEntity> GetTrigger(IContext<TEntity> context);
        protected abstract bool Filter(TEntity entity);
        protected abstract void Execute(List<TEntity> entities);

        public void Execute()
        {
            if (_collector.count == 0)
            {
                return;
            }
            foreach (var entity in _collector.collectedEntities)
            {
                if (Filter(entity))
                {
                    entity.Retain(this);
                    _buffer.Add(entity);
                }
            }
            _collector.ClearCollectedEntities();
            ReactiveBuffer.ExecuteAndRelease(_buffer, this, Execute);
        }
    }

    static class ReactiveBuffer
    {
        // Executes the collected entities, then lets them go and empties the buffer, even when the system throws.
        public static void ExecuteAndRelease<TEntity>(List<TEntity> buffer, object owner, Action<List<TEntity>> execute)
            where TEntity : class, IEntity
        {
            if (buffer.Count == 0)
            {
                return;
            }
            try
            {
                execute(buffer);
            }
            finally
            {
                foreach (var entity in buffer)
                {
                    entity.Release(owner);
                }
                buffer.Clear();
            }
        }
    }

    // Like ReactiveSystem, over several collectors; an entity collected by more than one is passed once.
    public abstract class MultiReactiveSystem<TEntity, TContexts> : IExecuteSystem
        where TEntity : class, IEntity
        where TContexts : class, IContexts
    {
        readonly ICollector[] _collectors;
        readonly List<TEntity> _buffer = new List<TEntity>();

        protected MultiReactiveSystem(TContexts contexts)
        {
            _collectors = GetTrigger(contexts);
        }

        protected abstract ICollector[] GetTrigger(TContexts contexts);
        protected abstract bool Filter(TEntity entity);
        protected abstract void Execute(List<TEntity> entities);

        public void Execute()
        {
            foreach (var collector in _collectors)
            {
                if (collector.count == 0)
                {
                    continue;
                }
                foreach (var entity in collector.GetCollectedEntities<TEntity>())
                {
                    if (!_buffer.Contains(entity) && Filter(entity))
                    {
                        entity.Retain(this);
                        _buffer.Add(entity);
                    }
                }
                collector.ClearCollectedEntities();
            }
            ReactiveBuffer.ExecuteAndRelease(_buffer, this, Execute);
        }
    }
}

public class Feature : Entitas.Systems
{
    public Feature(string name)
    {
        this.name = name;
    }

    public Feature()
    {
    }

    public string name { get; }
}
