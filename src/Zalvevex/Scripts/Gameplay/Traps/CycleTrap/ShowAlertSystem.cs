/*
 * Fires a trap's alert when its ScheduleTrapAlertIndicator component is removed. Alert is called
 * on the behaviour of each such tile that has a behaviour, is enabled and is not flagged for
 * destruction, so a disabled or dying trap shows no warning.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Traps.CycleTrap
{
    public class ShowAlertSystem : ReactiveSystem<TilesEntity>
    {
        public ShowAlertSystem(Contexts contexts) : base(contexts.tiles)
        {
        }

        protected override ICollector<TilesEntity> GetTrigger(IContext<TilesEntity> context)
        {
            return context.CreateCollector(TilesMatcher.ScheduleTrapAlertIndicator.Removed());
        }

        protected override bool Filter(TilesEntity entity)
        {
            return entity.hasTrapBehaviour;
        }

        protected override void Execute(List<TilesEntity> entities)
        {
            foreach (var entity in entities)
            {
                if(!entity.isEnabled || entity.flagDestroy || !entity.hasTrapBehaviour) continue;
                var behaviour = entity.trapBehaviour.instance;
                behaviour.Alert();
            }
        }
    }
}
