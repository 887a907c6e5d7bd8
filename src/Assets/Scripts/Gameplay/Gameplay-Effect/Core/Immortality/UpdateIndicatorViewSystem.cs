/*
 * Whenever Timer is set on the immortality entity, pushes its timeLeft to every immortality view.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;

namespace Zalvevex.Effect.Immortality
{
    public class UpdateIndicatorViewSystem : ReactiveSystem<CoreEntity>
    {
        private readonly IGroup<CoreEntity> _views;

        public UpdateIndicatorViewSystem(Contexts contexts) : base(contexts.core)
        {
            _views = contexts.core.GetGroup(CoreMatcher.ImmortalityView);
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(CoreMatcher.Timer);
        }

        protected override bool Filter(CoreEntity entity)
        {
            // Timers on entities without the immortality flag are ignored; SingleEntity expects
            // exactly one collected entity.
            return entity.isImmortalityActive;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            var latestTimerEntity = entities.SingleEntity();
            foreach (var entity in _views)
                entity.immortalityView.instance.UpdateIndicator(latestTimerEntity.timer.timeLeft);
        }
    }
}
