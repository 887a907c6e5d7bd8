/*
 * Counts enemy kills for kill-monsters quests. Each core entity that is an enemy and has Killed
 * advances a quest only when its enemy type matches the quest's target enemy.
 */
using Entitas;
using Zenject;
using RSG;
using Zalvevex.Common;
using UnityEngine;

namespace Zalvevex.Quests
{
    public class KillMonstersQuestSystem : QuestHandlerSystem<KillMonstersQuest, CoreEntity>
    {
        private Contexts _contexts;
        
        public KillMonstersQuestSystem(Contexts contexts) : base(contexts.core, contexts.meta)
        {
            _contexts = contexts;
        }
        
        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context) =>
            context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.Enemy, CoreMatcher.Killed));
        
        protected override bool Filter(CoreEntity entity) => entity.isEnemy && entity.hasKilled;
        
        protected override void HandleQuest(CoreEntity entity, MetaEntity questEntity, KillMonstersQuest quest)
        {
            var settings = quest.GetSettingsWithId(questEntity.questTier.value) as KillMonstersQuestTierSettings;
            
            // The target enemy comes from the first quest parameter. Matching is by
            // localizationKey, so different enemy type objects that share a key count as the same
            // enemy.
            if(quest.GetEnemy(questEntity.questParameters.parameters[0]).localizationKey != entity.enemyType.value.localizationKey)
            {
                return;
            }
            
            questEntity.ReplaceProgress(questEntity.progress.value + 1);
        }
    }
}
