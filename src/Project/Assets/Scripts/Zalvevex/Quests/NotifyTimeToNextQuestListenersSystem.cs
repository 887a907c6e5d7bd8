/*
 * Sends the current TimeToNextQuest value to every TimeToNextQuestListener entity each time that
 * meta component is added or replaced.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace Zalvevex.Quests
{
    public class NotifyTimeToNextQuestListenersSystem : ReactiveSystem<MetaEntity>
    {
        private Contexts _contexts;
        private IGroup<MetaEntity> _listeners;

        public NotifyTimeToNextQuestListenersSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
            _listeners = _contexts.meta.GetGroup(MetaMatcher.TimeToNextQuestListener);
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) =>
            context.CreateCollector(MetaMatcher.TimeToNextQuest);

        protected override bool Filter(MetaEntity entity) => entity.hasTimeToNextQuest;

        protected override void Execute(List<MetaEntity> entities)
        {
            foreach (MetaEntity e in _listeners)
            {
                // The value comes from the first collected entity only, so each listener is called
                // once per batch however many entities changed.
                e.timeToNextQuestListener.listener.OnTimeToNextQuestChanged(entities[0].timeToNextQuest.value);
            }
        }
    }
}
