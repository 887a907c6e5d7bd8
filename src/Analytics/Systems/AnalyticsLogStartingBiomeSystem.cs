/*
 * Reports each starting-biome change to analytics: whenever a ChangeStartingBiomeRequest component
 * is added in the requests context, it logs a biome_equipped event whose biome_id is the requested
 * biome.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using Zalvevex.Board;
using UnityEngine;
using Zenject;

namespace Zalvevex.Analytics
{
    public class AnalyticsLogStartingBiomeSystem : ReactiveSystem<RequestsEntity>
    {
        [Inject] private AnalyticsService _analyticsService;

        public AnalyticsLogStartingBiomeSystem(Contexts contexts) : base(contexts.requests)
        {
        }

        protected override ICollector<RequestsEntity> GetTrigger(IContext<RequestsEntity> context)
        {
            return context.CreateCollector(RequestsMatcher.ChangeStartingBiomeRequest);
        }

        protected override bool Filter(RequestsEntity entity)
        {
            return entity.hasChangeStartingBiomeRequest;
        }

        protected override void Execute(List<RequestsEntity> entities)
        {
            // Entitas calls Execute only with a non-empty list, so index 0 exists, and only that
            // first request is logged. The id is the ScriptableObject asset name, not the
            // Biome.biomeName field.
            _analyticsService.LogEvent("biome_equipped", "biome_id", entities[0].changeStartingBiomeRequest.value.name);
        }
    }
}
