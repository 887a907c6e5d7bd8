/*
 * Pushes the LastQuestClaimedDate value to every entity holding a LastQuestClaimedDateListener
 * whenever that component is added or replaced in the meta context.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Quests
{
    public class NotifyLastQuestClaimedDateListenersSystem : ReactiveSystem<MetaEntity>
    {
        private Contexts _contexts;
        private IGroup<MetaEntity> _listeners;

        public NotifyLastQuestClaimedDateListenersSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
            _listeners = _contexts.meta.GetGroup(MetaMatcher.LastQuestClaimedDateListener);
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) =>
            context.CreateCollector(MetaMatcher.LastQuestClaimedDate);

        protected override bool Filter(MetaEntity entity) => entity.hasLastQuestClaimedDate;

        protected override void Execute(List<MetaEntity> entities)
        {
            foreach (MetaEntity e in _listeners)
            {
                // Only the first collected entity's value is sent. Entitas calls Execute only with
                // a non-empty list, so index 0 exists, and each listener gets one call per batch.
                e.lastQuestClaimedDateListener.listener.OnLastQuestClaimedDateChanged(entities[0].lastQuestClaimedDate.value);
            }
        }
    }
}
