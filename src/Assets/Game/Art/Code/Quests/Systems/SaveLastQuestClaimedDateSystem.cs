/*
 * Persists the last quest-claimed date whenever an entity gains or replaces that component, then
 * raises the meta context's save-request flag. Writing to storage happens here, while the save
 * itself is left to whatever handles the flag.
 */
using Entitas;
using System.Collections.Generic;
using Zalvevex.Common;

namespace Zalvevex.Quests
{
    public class SaveLastQuestClaimedDateSystem : ReactiveSystem<MetaEntity>
    {
        private readonly Contexts _contexts;

        /// <summary>
        /// Zenject fills this field after construction, so it is not set by the constructor.
        /// </summary>
        [Zenject.Inject]
        private readonly IStorageService _storageService;

        public SaveLastQuestClaimedDateSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.LastQuestClaimedDate);
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasLastQuestClaimedDate;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // Only the first collected entity's date is written, so when several entities change
            // in one batch, the others are skipped.
            _storageService.SetDate("tbs.meta.lastQuestClaimedDate", entities[0].lastQuestClaimedDate.value);
            _contexts.meta.flagSaveRequest = true;
        }
    }
}
