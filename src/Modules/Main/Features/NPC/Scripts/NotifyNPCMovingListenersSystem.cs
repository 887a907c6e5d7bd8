/*
 * Tells every NPCMovingListener when a pickup-dropping NPC starts or stops moving, passing whether
 * it currently has a MovementDestination.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.NPC
{
    public class NotifyNPCMovingListenersSystem : ReactiveSystem<CoreEntity>
    {
        private IGroup<CoreEntity> _listenersGroup;
        private readonly Contexts _contexts;

        public NotifyNPCMovingListenersSystem(Contexts contexts) : base(contexts.core)
        {
            _contexts = contexts;
            _listenersGroup = _contexts.core.GetGroup(CoreMatcher.NPCMovingListener);
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            // AddedOrRemoved fires both when MovePickupDroppingNPCSystem sets a destination and
            // when that destination is later removed.
            return context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.PickupDroppingNPC, CoreMatcher.MovementDestination).AddedOrRemoved());
        }

        protected override bool Filter(CoreEntity entity)
        {
            // MovementDestination is not required here, so removal events pass through and
            // listeners receive false.
            return entity.hasPickupDroppingNPC;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            foreach (var entity in entities)
            {
                foreach (var listener in _listenersGroup)
                {
                    listener.nPCMovingListener.listener.OnNPCMoving(entity, entity.hasMovementDestination);
                }
            }
        }
    }
}
