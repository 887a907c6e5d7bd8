/*
 * Clears a tile's scheduled trap alert once its timer has counted down to the scheduled time. The
 * trigger fires when an entity leaves the Timer group, which in Entitas also happens when the
 * component is replaced. The hasTimer check therefore keeps only entities that still carry a
 * timer, and disabled or destroy-flagged entities are skipped.
 */
using Entitas;
using System.Collections.Generic;
using Zalvevex.Board;
using Zenject;

namespace Zalvevex.Traps.CycleTrap
{
    public class AlertTimerSystem : ReactiveSystem<TilesEntity>
    {
        [Inject] private readonly BoardConfig _boardConfig;

        public AlertTimerSystem(Contexts contexts) : base(contexts.tiles)
        {
        }

        protected override ICollector<TilesEntity> GetTrigger(IContext<TilesEntity> context)
        {
            return context.CreateCollector(TilesMatcher.Timer.Removed());
        }

        protected override bool Filter(TilesEntity entity)
        {
            return entity.hasScheduleTrapAlertIndicator;
        }

        protected override void Execute(List<TilesEntity> entities)
        {
            foreach (TilesEntity e in entities)
            {
                if (!e.isEnabled || e.flagDestroy || !e.hasTimer)
                {
                    continue;
                }

                if (IsAlertTime(e))
                {
                    e.RemoveScheduleTrapAlertIndicator();
                }
            }
        }

        private bool IsAlertTime(TilesEntity e)
        {
            float time = e.scheduleTrapAlertIndicator.scheduledTime;
            // With scheduledTime 0.5, a timeLeft of 0.4 removes the indicator, while a timeLeft of
            // 0.6 keeps it.
            return time >= e.timer.timeLeft;
        }
    }
}
