/*
 * Reacts when a quest entity gets the ClaimQuestReward flag and marks that entity for destruction.
 * The quest leaves the active set, which frees a slot and triggers GetQuestSystem through its
 * Quest-removed collector once the entity is destroyed.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Quests
{
    public class ClearRewardClaimedQuestsSystem : ReactiveSystem<MetaEntity>
    {
        public ClearRewardClaimedQuestsSystem(Contexts contexts) : base(contexts.meta) { }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.AllOf(MetaMatcher.Quest,
                                                                 MetaMatcher.ClaimQuestReward));
        }

        protected override bool Filter(MetaEntity entity)
        {
            // The re-check is needed because an entity can change between being collected and
            // Execute. It also requires questTier, so quests without a tier are left alone.
            return entity.hasQuest && entity.hasQuestTier && entity.flagClaimQuestReward;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            foreach(var entity in entities)
            {
                entity.flagDestroy = true;
            }
        }
    }
}
