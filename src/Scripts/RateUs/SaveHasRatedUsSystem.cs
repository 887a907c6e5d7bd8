/*
 * Reactive meta system that writes the rated-us flag to storage whenever its unique component is
 * added or replaced, and then sets the meta save request flag.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.RateUs
{
    public class SaveHasRatedUsSystem : ReactiveSystem<MetaEntity>
    {
        [Inject] private readonly IStorageService _storageService;
        private Contexts _contexts;

        public SaveHasRatedUsSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.HasRatedUs);
        }

        protected override bool Filter(MetaEntity entity)
        {
            // Skips entities whose component was removed before execution.
            return entity.hasHasRatedUs;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // The component is unique, so the first collected entity carries the one value.
            _storageService.SetBool("tbs.meta.ratedUs", entities[0].hasRatedUs.value);
            _contexts.meta.flagSaveRequest = true;
        }
    }
}
