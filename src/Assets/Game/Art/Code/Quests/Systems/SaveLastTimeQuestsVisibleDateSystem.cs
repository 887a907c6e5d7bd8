/*
 * Writes the meta last-time-quests-visible date to storage whenever that component is added or
 * replaced, then sets the meta save-request flag.
 */
using Entitas;
using System.Collections.Generic;
using Zalvevex.Common;

namespace Zalvevex.Quests
{
    public class SaveLastTimeQuestsVisibleDateSystem : ReactiveSystem<MetaEntity>
    {
        private readonly Contexts _contexts;

        [Zenject.Inject]
        private readonly IStorageService _storageService;

        public SaveLastTimeQuestsVisibleDateSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.LastTimeQuestsVisibleDate);
        }

        protected override bool Filter(MetaEntity entity)
        {
            // Drops an entity whose date component was removed again before Execute ran.
            return entity.hasLastTimeQuestsVisibleDate;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // The date is a single meta-context value, so only the first collected entity is read,
            // however many changes were batched.
            _storageService.SetDate("tbs.meta.lastTimeQuestsVisibleDate", entities[0].lastTimeQuestsVisibleDate.value);
            _contexts.meta.flagSaveRequest = true;
        }
    }
}
