/*
 * Removes each RequestTrapStateChange component as soon as it is added, so every request is
 * handled once. Systems that collect the same Added trigger and test hasRequestTrapStateChange in
 * Filter must run before this one in the same frame, because their filter fails once the component
 * is gone.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Board;
using Zenject;

namespace Zalvevex.Traps.CycleTrap
{
    public class RemoveStateRequestSystem : ReactiveSystem<TilesEntity>
    {
        [Inject] private readonly BoardConfig _boardConfig;

        public RemoveStateRequestSystem(Contexts contexts) : base(contexts.tiles)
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
                entity.RemoveRequestTrapStateChange();
            }
        }
    }
}
