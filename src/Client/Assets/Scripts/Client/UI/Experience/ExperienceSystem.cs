/*
 * Runs the experience flow in the meta context, in the order the systems are added. The saved
 * total is loaded first, then claimed quest rewards are added. A changed total becomes an
 * ExperienceChanged event and is written to storage with a save request. Listener entities then
 * get the old and new values. InitExperienceSystem's Initialize runs before
 * ExperienceChangedSystem's, which reads the loaded total as its baseline.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using Zalvevex.Experience;
using Zenject;

namespace Zalvevex
{
    public class ExperienceSystem : InjectableFeature
    {
        public ExperienceSystem(Contexts contexts)
        {
            Add(new InitExperienceSystem(contexts));
            Add(new AddExpForQuestSystem(contexts));
            Add(new ExperienceChangedSystem(contexts));
            Add(new NotifyExperienceListenersSystem(contexts));
        }
    }
}

namespace Zalvevex.Experience
{
    public class InitExperienceSystem : IInitializeSystem
    {
        readonly Contexts _contexts;
        [Inject] readonly IStorageService _storageService;

        public InitExperienceSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
            // Replace adds the component when it is absent, so this works on a fresh context. The
            // key is the one ExperienceChangedSystem writes.
            _contexts.meta.ReplaceExperience(new SecureInt(_storageService.GetInt("tbs.meta.experience")));
        }
    }

    /// <summary>
    /// Adds the experience of a claimed quest reward.
    /// </summary>
    public class AddExpForQuestSystem : ReactiveSystem<MetaEntity>
    {
        [Inject] readonly ExperienceService _experienceService;

        public AddExpForQuestSystem(Contexts contexts) : base(contexts.meta)
        {
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.AllOf(MetaMatcher.Quest, MetaMatcher.ClaimQuestReward));
        }

        protected override bool Filter(MetaEntity entity)
        {
            // Rechecked at execute time, because the tier picks the reward and the claim flag may
            // be gone since collection.
            return entity.hasQuest && entity.hasQuestTier && entity.flagClaimQuestReward;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            foreach (var e in entities)
            {
                // Going through the service replaces the total, so quest experience is reported
                // and saved like any other gain.
                _experienceService.AddExperience(e.questAsset.asset.GetReward(e.questTier.value).experience);
            }
        }
    }

    /// <summary>
    /// Emits ExperienceChanged and saves the experience whenever its value changes.
    /// </summary>
    public class ExperienceChangedSystem : ReactiveSystem<MetaEntity>, IInitializeSystem
    {
        readonly Contexts _contexts;
        [Inject] readonly IStorageService _storageService;
        /// <summary>
        /// Last total that was reported and saved; a replace with the same value produces nothing.
        /// </summary>
        int _lastValue;

        public ExperienceChangedSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
            // Runs after the load, so the stored total is taken as the baseline and not as a
            // change.
            _lastValue = (int) _contexts.meta.experience.value;
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.Experience);
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasExperience;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // The experience component is unique, so its value is read directly and not from the
            // collected entities.
            var value = (int) _contexts.meta.experience.value;
            // This also absorbs the startup load. The load's replace is collected before the first
            // execute, but it equals the baseline, so nothing is emitted or saved.
            if (value == _lastValue)
            {
                return;
            }

            // Old value, then new. For example, a 15 point quest on a total of 40 gives 40 and 55.
            _contexts.meta.ReplaceExperienceChanged(_lastValue, value);
            _lastValue = value;
            _storageService.SetInt("tbs.meta.experience", value);
            // The total is stored under the key InitExperienceSystem reads, and then a save is
            // requested through the meta flag.
            _contexts.meta.flagSaveRequest = true;
        }
    }

    public class NotifyExperienceListenersSystem : ReactiveSystem<MetaEntity>
    {
        readonly IGroup<MetaEntity> _listeners;

        public NotifyExperienceListenersSystem(Contexts contexts) : base(contexts.meta)
        {
            _listeners = contexts.meta.GetGroup(MetaMatcher.ExperienceListener);
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.ExperienceChanged);
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasExperienceChanged;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // Only the first entity is read. The event is unique, so that entity holds the values
            // current at execution.
            var change = entities[0].experienceChanged;
            foreach (var e in _listeners.GetEntities())
            {
                e.experienceListener.listener.OnExperienceChanged(change.oldValue, change.newValue);
            }
        }
    }
}
