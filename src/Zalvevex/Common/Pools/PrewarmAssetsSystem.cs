/*
 * Prewarms pooled objects for the starting biome before gameplay. When a StartingBiome component
 * is added in the meta context while the game state is not Gameplay, the system looks up that
 * biome's PrewarmConfig in the injected map. It then hands that config to the pool service. Biomes
 * without an entry get no prewarming.
 */
using System.Collections.Generic;
using Entitas;
using Zenject;
using UnityEngine;

namespace Zalvevex.Common
{
    public class PrewarmAssetsSystem :  ReactiveSystem<MetaEntity>
    {
        private Contexts _contexts;

        [Inject] 
        private ObjectPoolService _poolService;

        [Inject]
        private PrewarmMapConfig _prewarmMapConfig;
        
        public PrewarmAssetsSystem(Contexts contexts) : base(contexts.meta) { _contexts = contexts;}
        
        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.StartingBiome.Added());
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasStartingBiome && _contexts.meta.gameState.current != GameState.Gameplay;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // SingleEntity expects exactly one collected entity.
            var biome = entities.SingleEntity().startingBiome.value;
           
            var config = _prewarmMapConfig.GetPrewarmConfig(biome);
            if (config == null)
            {
                return;
            }
            
            _poolService.Prewarm(config);
        }
    }
}
