/*
 * Shared base for the quest progress systems. Each subclass chooses a trigger and filter on some
 * context. For every collected event entity, the base walks all meta quest entities and keeps
 * those still below their goal whose asset is the subclass's quest type. It then hands each match
 * to HandleQuest.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Quests
{
    public abstract class QuestHandlerSystem<T, E> : ReactiveSystem<E> where T : Quest where E : Entity
    {
        protected IGroup<MetaEntity> _questEntities;
        
        protected QuestHandlerSystem(IContext<E> context, MetaContext metaContext) : base(context)
        {
            _questEntities = metaContext.GetGroup(MetaMatcher.Quest);
        }
        
        protected abstract override ICollector<E> GetTrigger(IContext<E> context);
        
        protected abstract override bool Filter(E entity);
        
        protected override void Execute(List<E> entities)
        {
            foreach (E entity in entities)
            {
                foreach (MetaEntity questEntity in _questEntities)             
                {
                    if (CanProgress(questEntity) == false)
                    {
                        continue;
                    }

                    if (!(questEntity.questAsset.asset is T))
                    {
                        continue;
                    }

                    var quest = (T)questEntity.questAsset.asset;
                    
                    HandleQuest(entity, questEntity, quest);
                }
            }
        }

        /// <summary>
        /// This check runs again for every event, so progress stops at the goal. With goal 3 and
        /// progress 2, two events in one batch raise progress to 3, and the second event is
        /// skipped.
        /// </summary>
        private static bool CanProgress(MetaEntity questEntity) => questEntity.progress.value < questEntity.questGoal.value;

        protected abstract void HandleQuest(E entity, MetaEntity questEntity, T quest);
    }
}
