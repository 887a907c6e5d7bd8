/*
 * Flags a quest as complete once its progress reaches its goal. The collector re-collects an
 * incomplete quest each time one of the matched components is added or replaced, for example on
 * every ReplaceProgress. The NoneOf clause stops quests that are already complete from being
 * checked again. The system adds only the CompleteQuest flag, and other systems act on it.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Quests
{
    public class FlagQuestCompleteSystem : ReactiveSystem<MetaEntity>
    {
        public FlagQuestCompleteSystem(Contexts contexts) : base(contexts.meta) { }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.AllOf(MetaMatcher.Quest,
                                                                  MetaMatcher.Progress,
                                                                  MetaMatcher.ClaimedTime,
                                                                  MetaMatcher.QuestAsset)
                                                       .NoneOf(MetaMatcher.CompleteQuest));
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasQuest && entity.hasProgress && entity.hasClaimedTime && entity.hasQuestAsset;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            foreach(var entity in entities)
            {
                if (IsComplete(entity))
                {
                    FlagComplete(entity);
                }
            }
        }

        private bool IsComplete(MetaEntity entity)
        {
            // The comparison is greater-or-equal. With goal 20, progress 19 is not complete, while
            // 20 or any overshoot such as 23 is complete.
            return entity.progress.value >= entity.questGoal.value;
        }

        private void FlagComplete(MetaEntity entity)
        {
            entity.flagCompleteQuest = true;
        }
    }
}
