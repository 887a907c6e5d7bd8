/*
 * Keeps the starting-quests state of the meta context. Two initialize systems load the progress
 * count and the finished flag from storage. Two reactive systems write each value back whenever it
 * is added or replaced, and one more sets the finished flag once progress reaches the number of
 * starting quests in the config, so a progress change reaches both its save and the completion
 * check.
 */
using Entitas;
using Zalvevex.Common;

namespace Zalvevex.Quests
{
    /// <summary>
    /// With three starting quests configured, progress of 3 or more sets the finished flag to true;
    /// progress 2 does nothing.
    /// </summary>
    public class HandleStartingQuestProgressChangeSystem : ReactiveSystem<MetaEntity>
    {
        private Contexts _contexts;
        [Zenject.Inject] private QuestsConfig _questsConfig;        

        public HandleStartingQuestProgressChangeSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.StartingQuestsProgress);
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasStartingQuestsProgress;
        }

        protected override void Execute(System.Collections.Generic.List<MetaEntity> entities)
        {
            // Progress is a single meta-context value, so only the first collected entity is read.
            MetaEntity e = entities[0];

            // The flag is only ever set to true here; lower progress never clears it.
            if (e.startingQuestsProgress.value >= _questsConfig.startingQuests.Count)
            {
                _contexts.meta.ReplaceHasFinishedStartingQuests(true);
            }
        }
    }

    /// <summary>
    /// Copies the stored finished flag into the meta context at startup.
    /// </summary>
    public class InitHasFinishedStartingQuestsSystem : IInitializeSystem
    {
        private Contexts _contexts;

        [Zenject.Inject]
        private IStorageService _storageService;

        public InitHasFinishedStartingQuestsSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
            _contexts.meta.ReplaceHasFinishedStartingQuests(
                _storageService.GetBool("tbs.meta.hasFinishedStartingQuests")
            );
        }
    }

    /// <summary>
    /// Copies the stored progress count into the meta context at startup.
    /// </summary>
    public class InitStartingQuestsProgressSystem : IInitializeSystem
    {
        private Contexts _contexts;

        [Zenject.Inject]
        private IStorageService _storageService;

        public InitStartingQuestsProgressSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
            _contexts.meta.ReplaceStartingQuestsProgress(
                _storageService.GetInt("tbs.meta.startingQuestsProgress")
            );
        }
    }

    /// <summary>
    /// Writes the finished flag to storage on each add or replace, and leaves flagSaveRequest
    /// untouched.
    /// </summary>
    public class SaveHasFinishedStartingQuestsSystem : ReactiveSystem<MetaEntity>
    {
        [Zenject.Inject]
        private IStorageService _storageService;

        public SaveHasFinishedStartingQuestsSystem(Contexts contexts) : base(contexts.meta)
        {
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.HasFinishedStartingQuests);
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasHasFinishedStartingQuests;
        }

        protected override void Execute(System.Collections.Generic.List<MetaEntity> entities)
        {
            _storageService.SetBool(
                "tbs.meta.hasFinishedStartingQuests",
                entities[0].hasFinishedStartingQuests.value
            );
        }
    }

    /// <summary>
    /// Shares its trigger with HandleStartingQuestProgressChangeSystem, so both react to the same
    /// progress change independently.
    /// </summary>
    public class SaveStartingQuestsProgressSystem : ReactiveSystem<MetaEntity>
    {
        [Zenject.Inject]
        private IStorageService _storageService;

        public SaveStartingQuestsProgressSystem(Contexts contexts) : base(contexts.meta)
        {
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.StartingQuestsProgress);
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasStartingQuestsProgress;
        }

        protected override void Execute(System.Collections.Generic.List<MetaEntity> entities)
        {
            _storageService.SetInt("tbs.meta.startingQuestsProgress", entities[0].startingQuestsProgress.value);
        }
    }
}
