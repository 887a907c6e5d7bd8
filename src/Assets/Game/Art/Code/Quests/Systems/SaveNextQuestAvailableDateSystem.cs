/*
 * Writes the meta next-quest-available date to storage whenever that component is added or
 * replaced, then sets the meta save-request flag.
 */
using Entitas;
using System.Collections.Generic;
using Zalvevex.Common;

namespace Zalvevex.Quests
{
    public class SaveNextQuestAvailableDateSystem : ReactiveSystem<MetaEntity>
    {
        private readonly Contexts _contexts;

        [Zenject.Inject]
        private readonly IStorageService _storageService;

        public SaveNextQuestAvailableDateSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.NextQuestAvailableDate);
        }

        protected override bool Filter(MetaEntity entity)
        {
            // Drops an entity whose date component was removed again before Execute ran.
            return entity.hasNextQuestAvailableDate;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // Stores whatever date is current, including DateTime.MinValue, which
            // SetNextQuestAvailableDateSystem sets while unlimited quests are owned.
            _storageService.SetDate("tbs.meta.nextQuestAvailableDate", entities[0].nextQuestAvailableDate.value);
            _contexts.meta.flagSaveRequest = true;
        }
    }
}
