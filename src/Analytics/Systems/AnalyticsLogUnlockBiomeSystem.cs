/*
 * Sends a biome_unlocked analytics event when a NewUnlockedBiome component is added in the meta
 * context. The unlocked biome's asset name is the biome_id.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using Zalvevex.Board;
using UnityEngine;
using Zenject;

namespace Zalvevex.Board
{
    public class AnalyticsLogUnlockBiomeSystem : ReactiveSystem<MetaEntity>
    {
        [Inject] private readonly AnalyticsService _analyticsService;

        public AnalyticsLogUnlockBiomeSystem(Contexts contexts) : base(contexts.meta)
        {
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.NewUnlockedBiome);
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasNewUnlockedBiome;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // NewUnlockedBiome is marked Unique, so only the first collected entity is read.
            // Entitas passes a non-empty list, so this index is valid.
            var entity = entities[0];
            _analyticsService.LogEvent("biome_unlocked", "biome_id", entity.newUnlockedBiome.value.name);
        }
    }
}
