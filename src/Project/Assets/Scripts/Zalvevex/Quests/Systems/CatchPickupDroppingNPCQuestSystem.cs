/*
 * Adds one to each unfinished catch-pickup-dropping-NPC quest whenever a core entity is flagged
 * PickupDroppingNPCCatched.
 */
using Entitas;
using Zenject;
using RSG;
using Zalvevex.Common;
using UnityEngine;

namespace Zalvevex.Quests
{
    public class CatchPickupDroppingNPCQuestSystem : QuestHandlerSystem<CatchPickupDroppingNPCQuest, CoreEntity>
    {
        public CatchPickupDroppingNPCQuestSystem(Contexts contexts) : base(contexts.core, contexts.meta)
        {
        }
        
        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context) =>
            context.CreateCollector(CoreMatcher.PickupDroppingNPCCatched);
        
        protected override bool Filter(CoreEntity entity) => entity.isPickupDroppingNPCCatched;
        
        protected override void HandleQuest(CoreEntity entity, MetaEntity questEntity, CatchPickupDroppingNPCQuest quest)
        {
            questEntity.ReplaceProgress(questEntity.progress.value + 1);
            // The event entity is marked with flagDestroy after counting. When several quests
            // match, each of them counts the entity, and the flag is set again each time.
            entity.flagDestroy = true;
        }
    }
}
