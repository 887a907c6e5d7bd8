/*
 * Keeps the two cooldowns for coins rewards in the meta context. At start-up the init systems load
 * each next-available date from storage, and on every execute cycle the update systems turn each
 * date into seconds left. The flag systems turn those seconds into the CoinsAdAvailable and
 * FreeCoinsAvailable flags, and the notify systems pass flag changes to registered listeners.
 * Whenever a date is replaced, the save systems write it back to storage and request a save.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.Purchases
{
    /// <summary>
    /// Reacts to each replacement of TimeLeftToCoinsAd and derives the CoinsAdAvailable flag from
    /// it.
    /// </summary>
    public class FlagCoinsAdAvailableSystem : ReactiveSystem<MetaEntity>
    {
        private readonly Contexts _contexts;

        public FlagCoinsAdAvailableSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.TimeLeftToCoinsAd);
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasTimeLeftToCoinsAd;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            bool current = _contexts.meta.isCoinsAdAvailable;
            // Zero or negative seconds mean the date has passed, so 30 seconds left gives false
            // and minus 5 gives true. TimeLeftToCoinsAd is unique, so the first collected entity
            // carries it.
            bool next = entities[0].timeLeftToCoinsAd.value <= 0;
            // Writing only on a real change keeps the flag from being set again on every cycle the
            // time updates.
            if (next != current)
            {
                _contexts.meta.isCoinsAdAvailable = next;
            }
        }
    }

    public class FlagFreeCoinsAvailableSystem : ReactiveSystem<MetaEntity>
    {
        private readonly Contexts _contexts;

        public FlagFreeCoinsAvailableSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.TimeLeftToFreeCoins);
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasTimeLeftToFreeCoins;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            bool current = _contexts.meta.isFreeCoinsAvailable;
            // Follows the same rule as the coins ad flag: it turns true once the remaining seconds
            // reach zero or below.
            bool next = entities[0].timeLeftToFreeCoins.value <= 0;
            if (next != current)
            {
                _contexts.meta.isFreeCoinsAvailable = next;
            }
        }
    }

    public class InitNextCoinsAdAvailableSystem : IInitializeSystem
    {
        private readonly Contexts _contexts;
        [Inject] private readonly IStorageService _storageService;

        public InitNextCoinsAdAvailableSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
            // This must run before the update systems, which read this date on every cycle.
            MetaEntity entity = _contexts.meta.CreateEntity();
            // Reads the stored binary date. With no stored value, the default 0 yields the
            // earliest DateTime, which is already past, so the reward starts available.
            entity.ReplaceCoinsAdAvailableDate(
                System.DateTime.FromBinary(_storageService.GetLong("tbs.meta.nextDailyAdCurrencyDate", 0L)));
        }
    }

    public class InitNextFreeCoinsDateSystem : IInitializeSystem
    {
        private readonly Contexts _contexts;
        [Inject] private readonly IStorageService _storageService;

        public InitNextFreeCoinsDateSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
            // Mirrors the coins ad init with the free coins key, and that key must match the one
            // SaveFreeCoinsAvailableDateSystem writes.
            MetaEntity entity = _contexts.meta.CreateEntity();
            entity.ReplaceFreeCoinsAvailableDate(
                System.DateTime.FromBinary(_storageService.GetLong("tbs.meta.nextFreeCoinsDate", 0L)));
        }
    }

    public class NotifyCoinsAdAvailableListenersSystem : ReactiveSystem<MetaEntity>
    {
        private readonly Contexts _contexts;
        /// <summary>
        /// Group of entities carrying a coins ad listener, kept current by the context as listeners
        /// are added.
        /// </summary>
        private IGroup<MetaEntity> listeners;

        public NotifyCoinsAdAvailableListenersSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
            listeners = _contexts.meta.GetGroup(MetaMatcher.CoinsAdAvailableListener);
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            // Fires both when the flag is added and when it is removed, so listeners hear both
            // true and false.
            return context.CreateCollector(MetaMatcher.CoinsAdAvailable.AddedOrRemoved());
        }

        protected override bool Filter(MetaEntity entity)
        {
            // Accepts every collected entity, because an entity whose flag was just removed no
            // longer has it and would otherwise be dropped.
            return true;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // Ignores the collected entities and sends the current flag value to every listener.
            foreach (MetaEntity listener in listeners)
            {
                listener.coinsAdAvailableListener.listener.OnCoinsAdAvailableChanged(_contexts.meta.isCoinsAdAvailable);
            }
        }
    }

    public class NotifyFreeCoinsAvailableListenersSystem : ReactiveSystem<MetaEntity>
    {
        private readonly Contexts _contexts;
        private IGroup<MetaEntity> listeners;

        public NotifyFreeCoinsAvailableListenersSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
            listeners = _contexts.meta.GetGroup(MetaMatcher.FreeCoinsAvailableListener);
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.FreeCoinsAvailable.AddedOrRemoved());
        }

        protected override bool Filter(MetaEntity entity)
        {
            return true;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            foreach (MetaEntity listener in listeners)
            {
                // Same broadcast as the coins ad notifier, for the free coins flag.
                listener.freeCoinsAvailableListener.listener.OnFreeCoinsAvailableChanged(
                    _contexts.meta.isFreeCoinsAvailable);
            }
        }
    }

    public class SaveFreeCoinsAvailableDateSystem : ReactiveSystem<MetaEntity>
    {
        private readonly Contexts _contexts;
        [Inject] private readonly IStorageService _storageService;

        public SaveFreeCoinsAvailableDateSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.FreeCoinsAvailableDate);
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasFreeCoinsAvailableDate;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // ToBinary keeps the DateTime kind along with the ticks, so FromBinary in
            // InitNextFreeCoinsDateSystem restores the same instant.
            _storageService.SetLong("tbs.meta.nextFreeCoinsDate",
                entities[0].freeCoinsAvailableDate.value.ToBinary());
            // Sets the meta save-request flag after writing, as the other date writer does.
            _contexts.meta.flagSaveRequest = true;
        }
    }

    public class SaveNextCoinsAdAvailableSystem : ReactiveSystem<MetaEntity>
    {
        private readonly Contexts _contexts;
        [Inject] private readonly IStorageService _storageService;

        public SaveNextCoinsAdAvailableSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.CoinsAdAvailableDate);
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasCoinsAdAvailableDate;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // Uses the key that InitNextCoinsAdAvailableSystem reads, so a saved cooldown survives
            // a restart.
            _storageService.SetLong("tbs.meta.nextDailyAdCurrencyDate",
                entities[0].coinsAdAvailableDate.value.ToBinary());
            _contexts.meta.flagSaveRequest = true;
        }
    }

    public class UpdateTimeLeftToCoinsAdSystem : IExecuteSystem
    {
        private readonly Contexts _contexts;

        public UpdateTimeLeftToCoinsAdSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Execute()
        {
            // Seconds from now until the stored date, negative once it has passed, so a date 90
            // seconds ahead gives 90. Replacing the unique component each cycle triggers
            // FlagCoinsAdAvailableSystem.
            _contexts.meta.ReplaceTimeLeftToCoinsAd(
                (float)_contexts.meta.coinsAdAvailableDate.value.Subtract(UnbiasedTime.Instance.Now()).TotalSeconds);
        }
    }


    public class UpdateTimeLeftToFreeCoinsSystem : IExecuteSystem
    {
        private readonly Contexts _contexts;

        public UpdateTimeLeftToFreeCoinsSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Execute()
        {
            // Same computation for the free coins date, feeding FlagFreeCoinsAvailableSystem.
            _contexts.meta.ReplaceTimeLeftToFreeCoins(
                (float)_contexts.meta.freeCoinsAvailableDate.value.Subtract(UnbiasedTime.Instance.Now())
                    .TotalSeconds);
        }
    }
}
