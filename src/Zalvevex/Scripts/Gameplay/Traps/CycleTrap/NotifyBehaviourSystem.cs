/*
 * Passes each requested trap state to the trap's behaviour. When a RequestTrapStateChange
 * component is added, a false new state calls Disable and a true one calls Enable.
 * RemoveStateRequestSystem removes the request on the same trigger, so this system must execute
 * first.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Board;
using Zenject;

namespace Zalvevex.Traps.CycleTrap
{
    public class NotifyBehaviourSystem : ReactiveSystem<TilesEntity>
    {
        [Inject] private readonly BoardConfig _boardConfig;

        public NotifyBehaviourSystem(Contexts contexts) : base(contexts.tiles)
        {
        }

        protected override ICollector<TilesEntity> GetTrigger(IContext<TilesEntity> context)
        {
            return context.CreateCollector(TilesMatcher.RequestTrapStateChange.Added());
        }

        protected override bool Filter(TilesEntity entity)
        {
            return entity.hasRequestTrapStateChange;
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
            var newTrapState = e.requestTrapStateChange.newTrapState;
            // The entity must also carry a TrapBehaviour component, because Filter checks only for
            // the request.
            var behaviour = e.trapBehaviour.instance;

            if (!newTrapState)
            {
                behaviour.Disable();
            }
            else
            {
                behaviour.Enable();
            }
        }
    }
}
