/*
 * Forwards changes of LastTimeQuestsVisibleDate to each listener entity in the meta context. The
 * listener group is built once and Entitas keeps it current as listeners are added or removed.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Quests
{
    public class NotifyLastTimeQuestsVisibleDateListenersSystem : ReactiveSystem<MetaEntity>
    {
        private Contexts _contexts;
        private IGroup<MetaEntity> _listeners;

        public NotifyLastTimeQuestsVisibleDateListenersSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
            _listeners = _contexts.meta.GetGroup(MetaMatcher.LastTimeQuestsVisibleDateListener);
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) =>
            context.CreateCollector(MetaMatcher.LastTimeQuestsVisibleDate);

        protected override bool Filter(MetaEntity entity) => entity.hasLastTimeQuestsVisibleDate;

        protected override void Execute(List<MetaEntity> entities)
        {
            foreach (MetaEntity e in _listeners)
            {
                // All listeners get the value from entities[0]. If several entities changed in one
                // batch, only that first one's date is delivered.
                e.lastTimeQuestsVisibleDateListener.listener.OnLastTimeQuestsVisibleDateChanged(entities[0].lastTimeQuestsVisibleDate.value);
            }
        }
    }
}
