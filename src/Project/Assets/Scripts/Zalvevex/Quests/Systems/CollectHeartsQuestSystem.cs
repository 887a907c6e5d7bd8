/*
 * Counts heart pickups toward collect-hearts quests. A picked pickup whose config is an
 * ExtraLifePickup adds one to each unfinished quest of that type.
 */
using Entitas;
using Zenject;
using RSG;
using Zalvevex.Common;
using Zalvevex.Effect.Pickup;
using UnityEngine;

namespace Zalvevex.Quests
{
    public class CollectHeartsQuestSystem : QuestHandlerSystem<CollectHeartsQuest, CoreEntity>
    {
        public CollectHeartsQuestSystem(Contexts contexts) : base(contexts.core, contexts.meta)
        {
        }
        
        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context) =>
            context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.Pickup, CoreMatcher.Picked));
        
        /// <summary>
        /// The trigger matches every picked pickup. Only this ExtraLifePickup type test keeps coins
        /// and other pickups from counting here.
        /// </summary>
        protected override bool Filter(CoreEntity entity) => 
            entity.isPickup && entity.hasPicked && entity.hasPickupConfig && entity.pickupConfig.configObject is ExtraLifePickup;
        
        protected override void HandleQuest(CoreEntity entity, MetaEntity questEntity, CollectHeartsQuest quest)
        {
            questEntity.ReplaceProgress(questEntity.progress.value + 1);
        }
    }
}
