/*
 * Logs a skin_equipped analytics event, with the skin's asset name, when a change-skin request is
 * added.
 */
using System.Collections.Generic;
using Entitas;
using Zenject;
using Zalvevex.Common;

namespace Zalvevex.Analytics
{
    public class AnalyticsLogChangeSkinSystem : ReactiveSystem<RequestsEntity>
    {
        [Inject] private readonly AnalyticsService _analyticsService;

        public AnalyticsLogChangeSkinSystem(Contexts contexts) : base(contexts.requests) { }

        protected override ICollector<RequestsEntity> GetTrigger(IContext<RequestsEntity> context)
        {
            return context.CreateCollector(RequestsMatcher.ChangeSkinRequest.Added());
        }

        protected override bool Filter(RequestsEntity entity)
        {
            return entity.hasChangeSkinRequest;
        }

        protected override void Execute(List<RequestsEntity> entities)
        {
            // Only the first request collected is logged, matching ChangeSkinSystem, which applies
            // only the first. Two requests in one frame log and equip just the first.
            var firstEntity = entities[0];
            var skin = firstEntity.changeSkinRequest.skin;
            _analyticsService.LogEvent("skin_equipped", "skin_id", skin.name);
        }
    }
}
