/*
 * Updates a cycle trap's behaviour whenever its tile enters the group of tiles with both
 * CycleTrapTile and Timer. A deadly tile is told to Enable. A non-deadly tile is told to Alert if
 * its timer has at most one cycle time left, and to Disable otherwise.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Board;
using Zenject;

namespace Zalvevex.Traps.CycleTrap
{
    public class InitializeCycleTrapBehaviourSystem : ReactiveSystem<TilesEntity>
    {
        [Inject] private readonly CycleTrapService _cycleTrapService;

        public InitializeCycleTrapBehaviourSystem(Contexts contexts) : base(contexts.tiles)
        {
        }

        protected override ICollector<TilesEntity> GetTrigger(IContext<TilesEntity> context)
        {
            return context.CreateCollector(TilesMatcher.AllOf(
                TilesMatcher.CycleTrapTile,
                TilesMatcher.Timer));
        }

        protected override bool Filter(TilesEntity entity)
        {
            return entity.hasActor && entity.hasCycleTrapTile && entity.hasTimer;
        }

        protected override void Execute(List<TilesEntity> entities)
        {
            foreach (var entity in entities)
            {
                NotifyBehaviour(entity);
            }
        }

        protected void NotifyBehaviour(TilesEntity e)
        {
            // The entity must also have a TrapBehaviour component, which Filter does not test.
            var behaviour = e.trapBehaviour.instance;

            if (!e.isDeadly)
            {
                // Example: with a cycle time of 1, an off timer of 1 alerts at once, while an off
                // timer of 3 disables the trap.
                if (e.hasTimer && e.timer.timeLeft <= _cycleTrapService.CycleTime())
                {
                    behaviour.Alert();
                }
                else
                {
                    behaviour.Disable();
                }
            }
            else
            {
                behaviour.Enable();
            }
        }
    }
}
