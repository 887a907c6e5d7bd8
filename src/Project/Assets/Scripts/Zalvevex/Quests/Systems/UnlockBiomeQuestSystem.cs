/*
 * Adds one to each unfinished unlock-biome quest for every meta entity whose NewUnlockedBiome is
 * added or replaced. Both the trigger and the quest entities come from the meta context.
 */
using Entitas;
using Zenject;
using RSG;
using Zalvevex.Common;
using UnityEngine;

namespace Zalvevex.Quests
{
    public class UnlockBiomeQuestSystem : QuestHandlerSystem<UnlockBiomeQuest, MetaEntity>
    {
        public UnlockBiomeQuestSystem(Contexts contexts) : base(contexts.meta, contexts.meta)
        {
        }
        
        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) =>
            context.CreateCollector(MetaMatcher.NewUnlockedBiome);
        
        protected override bool Filter(MetaEntity entity) => entity.hasNewUnlockedBiome;
        
        protected override void HandleQuest(MetaEntity entity, MetaEntity questEntity, UnlockBiomeQuest quest)
        {
            questEntity.ReplaceProgress(questEntity.progress.value + 1);
        }
    }
}
