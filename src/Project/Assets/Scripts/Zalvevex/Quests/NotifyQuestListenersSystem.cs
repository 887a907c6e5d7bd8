/*
 * Reports quest entities to every QuestListener when they gain or lose the full set of Quest,
 * Progress, ClaimedTime and QuestAsset components.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace Zalvevex.Quests
{
    public class NotifyQuestListenersSystem : ReactiveSystem<MetaEntity>
    {
        private IGroup<MetaEntity> _listeners;

        public NotifyQuestListenersSystem(Contexts contexts) : base(contexts.meta)
        {
            _listeners = contexts.meta.GetGroup(MetaMatcher.QuestListener);
        }

        /// <summary>
        /// AddedOrRemoved, together with a Filter that is always true, means an entity that has
        /// just lost one of the four components is still reported.
        /// </summary>
        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) =>
            context.CreateCollector(MetaMatcher.AllOf(MetaMatcher.Quest, MetaMatcher.Progress, MetaMatcher.ClaimedTime, MetaMatcher.QuestAsset).AddedOrRemoved());

        protected override bool Filter(MetaEntity entity) => true;

        protected override void Execute(List<MetaEntity> entities)
        {
            // Each changed entity goes to each listener, so two changes and three listeners give
            // six calls.
            foreach (var entity in entities)
            {
                foreach (MetaEntity e in _listeners)
                {
                    e.questListener.listener.OnQuestChanged(entity);
                }
            }
        }
    }
}
