/*
 * Tells every NPCDisappearedListener when a pickup-dropping NPC is marked NPCDisappeared. Each
 * collected NPC goes to each listener in turn, so two NPCs and three listeners make six calls.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.NPC
{
    public class NotifyNPCDisappearedListenersSystem : ReactiveSystem<CoreEntity>
    {
        private IGroup<CoreEntity> _listenersGroup;
        private readonly Contexts _contexts;

        public NotifyNPCDisappearedListenersSystem(Contexts contexts) : base(contexts.core)
        {
            _contexts = contexts;
            _listenersGroup = _contexts.core.GetGroup(CoreMatcher.NPCDisappearedListener);
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.PickupDroppingNPC, CoreMatcher.NPCDisappeared));
        }

        protected override bool Filter(CoreEntity entity)
        {
            // Both components are checked again, since the NPC may have changed between collection
            // and execution.
            return entity.hasPickupDroppingNPC && entity.isNPCDisappeared;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            foreach (var entity in entities)
            {
                foreach (var listener in _listenersGroup)
                {
                    listener.nPCDisappearedListener.listener.OnNPCDisappeared(entity);
                }
            }
        }
    }
}
