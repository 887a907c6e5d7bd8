/*
 * Applies a starting-biome request by writing the requested biome into the meta context's unique
 * StartingBiome component.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Board
{
    public class ChangeStartingBiomeSystem : ReactiveSystem<RequestsEntity>
    {
        private Contexts _contexts;

        public ChangeStartingBiomeSystem(Contexts contexts) : base(contexts.requests)
        {
            _contexts = contexts;
        }

        protected override ICollector<RequestsEntity> GetTrigger(IContext<RequestsEntity> context)
        {
            return context.CreateCollector(RequestsMatcher.ChangeStartingBiomeRequest);
        }

        protected override bool Filter(RequestsEntity entity)
        {
            return entity.hasChangeStartingBiomeRequest;
        }

        protected override void Execute(List<RequestsEntity> entities)
        {
            // Only the first request collected since the last run is applied. Entitas never calls
            // Execute with an empty list.
            _contexts.meta.ReplaceStartingBiome(entities[0].changeStartingBiomeRequest.value);
        }
    }
}
