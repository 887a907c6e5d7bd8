/*
 * Counts coin pickups toward collect-coins quests. A core entity that is a pickup, has been picked
 * and has a CoinPickup config adds one to each unfinished quest of that type.
 */
using Entitas;
using Zenject;
using RSG;
using Zalvevex.Common;
using Zalvevex.Effect.Pickup;
using UnityEngine;

namespace Zalvevex.Quests
{
    public class CollectCoinsQuestSystem : QuestHandlerSystem<CollectCoinsQuest, CoreEntity>
    {
        public CollectCoinsQuestSystem(Contexts contexts) : base(contexts.core, contexts.meta)
        {
        }
        
        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context) =>
            context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.Pickup, CoreMatcher.Picked));
        
        /// <summary>
        /// The trigger only requires Pickup and Picked. This config check limits counting to coins
        /// and drops other pickups that share the trigger.
        /// </summary>
        protected override bool Filter(CoreEntity entity) => 
            entity.isPickup && entity.hasPicked && entity.hasPickupConfig && entity.pickupConfig.configObject is CoinPickup;
        
        protected override void HandleQuest(CoreEntity entity, MetaEntity questEntity, CollectCoinsQuest quest)
        {
            questEntity.ReplaceProgress(questEntity.progress.value + 1);
        }
    }
}
