/*
 * Persists a requested starting biome. A ChangeStartingBiomeRequest entity in the requests
 * context, such as one created by ValidateStartingBiomeSystem, has its biome's name written to
 * storage and is then flagged for destruction.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.Board
{
    public class SaveStartingBiomeSystem : ReactiveSystem<RequestsEntity>
    {
        [Inject]
        private IStorageService _storageService;

        public SaveStartingBiomeSystem(Contexts contexts) : base(contexts.requests)
        {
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
            // Only the first collected request is read and flagged, so within one batch the stored
            // value comes from entities[0].
            Biome newBiome = entities[0].changeStartingBiomeRequest.value;
            _storageService.SetString("tbs.meta.startingBiome", newBiome.name);
            entities[0].flagDestroy = true;
        }
    }
}
