/*
 * Logs one skin_unlocked analytics event, keyed by the skin's asset name, for each unlock request
 * added to the requests context.
 */
using System.Collections.Generic;
using Entitas;
using Zenject;
using Zalvevex.Common;

namespace Zalvevex.Analytics
{
    public class AnalyticsLogUnlockSkinSystem : ReactiveSystem<RequestsEntity>
    {
        [Inject] private readonly AnalyticsService _analyticsService;

        public AnalyticsLogUnlockSkinSystem(Contexts contexts) : base(contexts.requests) { }

        protected override ICollector<RequestsEntity> GetTrigger(IContext<RequestsEntity> context)
        {
            return context.CreateCollector(RequestsMatcher.UnlockSkinRequest.Added());
        }

        protected override bool Filter(RequestsEntity entity)
        {
            return entity.hasUnlockSkinRequest;
        }

        protected override void Execute(List<RequestsEntity> entities)
        {
            // Unlike the equip log, every request in the batch is logged, so three unlocks in one
            // frame give three events.
            foreach (var entity in entities)
            {
                _analyticsService.LogEvent("skin_unlocked", "skin_id", entity.unlockSkinRequest.value.name);
            }
        }
    }
}
