/*
 * Counts biome visits: whenever a meta entity's CurrentBiome is set, each unfinished visit-biomes
 * quest gains one.
 */
using Entitas;

namespace Zalvevex.Quests
{
    public class VisitBiomesQuestSystem : QuestHandlerSystem<VisitBiomesQuest, MetaEntity>
    {
        private Contexts _contexts;
        
        public VisitBiomesQuestSystem(Contexts contexts) : base(contexts.meta, contexts.meta)
        {
            _contexts = contexts;
        }
        
        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) =>
            context.CreateCollector(MetaMatcher.CurrentBiome);
        
        /// <summary>
        /// Nothing is counted until the meta context has a StartingBiome. Changes back to the
        /// starting biome are ignored, while each repeat visit to another biome counts.
        /// </summary>
        protected override bool Filter(MetaEntity entity) => entity.hasCurrentBiome 
                                                             && _contexts.meta.hasStartingBiome
                                                             && entity.currentBiome.value != _contexts.meta.startingBiome.value;
        
        protected override void HandleQuest(MetaEntity entity, MetaEntity questEntity, VisitBiomesQuest quest)
        {
            questEntity.ReplaceProgress(questEntity.progress.value + 1);
        }
    }
}
