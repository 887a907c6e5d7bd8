/*
 * Advances the meta context to the next biome in the injected list once the round has gone far
 * enough into the current one. It checks this whenever tiles are added. Previous biome and start
 * distance move along with it, so tile blending follows, and it advances at most one biome per
 * batch.
 */
using System.Collections.Generic;
using Entitas;
using Zenject;

namespace Zalvevex.Board
{
    public class UpdateBiomeSystem : ReactiveSystem<TilesEntity>
    {
        private readonly Contexts _contexts;
        [Inject] private List<Biome> _biomes;

        public UpdateBiomeSystem(Contexts contexts) : base(contexts.tiles)
        {
            _contexts = contexts;
        }

        protected override ICollector<TilesEntity> GetTrigger(IContext<TilesEntity> context)
        {
            return context.CreateCollector(TilesMatcher.Tile);
        }

        protected override bool Filter(TilesEntity entity)
        {
            return entity.isTile;
        }

        protected override void Execute(List<TilesEntity> entities)
        {
            // Example: distance 130, startDistance 100 and minDistanceInBiome 25 give 30, which is
            // not below 25, so the switch goes ahead.
            if (_contexts.meta.roundEntity.distance.value - _contexts.meta.currentBiome.startDistance <
                _contexts.meta.currentBiome.value.minDistanceInBiome)
                return;

            int currentIndex = _biomes.IndexOf(_contexts.meta.currentBiome.value);

            if (currentIndex == _biomes.Count - 1) return;

            // A current biome missing from the list jumps to the first entry and leaves the
            // previous biome unchanged.
            if (currentIndex == -1)
            {
                _contexts.meta.ReplaceCurrentBiome(_biomes[0], _contexts.meta.roundEntity.distance.value);
                return;
            }

            _contexts.meta.ReplacePreviousBiome(_biomes[currentIndex]);
            _contexts.meta.ReplaceCurrentBiome(_biomes[currentIndex + 1], _contexts.meta.roundEntity.distance.value);
        }
    }
}
