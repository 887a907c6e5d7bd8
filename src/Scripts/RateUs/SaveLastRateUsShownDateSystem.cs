/*
 * Reactive meta system that stores the last rate-us shown date whenever its unique component is
 * added or replaced, and then raises the meta save request flag.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.RateUs
{
    public class SaveLastRateUsShownDateSystem : ReactiveSystem<MetaEntity>
    {
        [Inject] private readonly IStorageService _storageService;
        private Contexts _contexts;

        public SaveLastRateUsShownDateSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.LastRateUsShownDate);
        }

        protected override bool Filter(MetaEntity entity)
        {
            // Skips entities that lost the component before this system executed.
            return entity.hasLastRateUsShownDate;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // Since the date component is unique, only the first collected entity matters.
            _storageService.SetDate("tbs.meta.lastRateUsShownDate", entities[0].lastRateUsShownDate.value);
            _contexts.meta.flagSaveRequest = true;
        }
    }
}
