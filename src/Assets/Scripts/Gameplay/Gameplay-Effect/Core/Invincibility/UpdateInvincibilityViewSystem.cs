/*
 * Whenever CyclesTimer is set on the invincibility entity, sends cyclesLeft to the invincibility
 * view. The component is unique, so the group holds at most one view to notify per change.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;

namespace Zalvevex.Effect.Invincibility
{
    public class UpdateInvincibilityViewSystem : ReactiveSystem<CoreEntity>
    {
        private readonly IGroup<CoreEntity> _views;

        public UpdateInvincibilityViewSystem(Contexts contexts) : base(contexts.core)
        {
            _views = contexts.core.GetGroup(CoreMatcher.InvincibilityView);
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(CoreMatcher.CyclesTimer);
        }

        protected override bool Filter(CoreEntity entity)
        {
            // Cycle timers on entities without the invincibility flag are ignored.
            return entity.isInvincibilityActive;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            var latestTimerEntity = entities.SingleEntity();
            foreach (var entity in _views)
                entity.invincibilityView.instance.UpdateIndicator(latestTimerEntity.cyclesTimer.cyclesLeft);
        }
    }
}
