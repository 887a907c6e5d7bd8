/*
 * Gives each newly added tile a Biome, blending from the previous to the current biome over a
 * distance band. The band starts at the current biome's start distance plus the board size.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;
using Zenject;

namespace Zalvevex.Board
{
    public class SetTileBiomeSystem : ReactiveSystem<TilesEntity>
    {
        private readonly Contexts _contexts;
        [Inject] private readonly BoardConfig _boardConfig;

        public SetTileBiomeSystem(Contexts contexts) : base(contexts.tiles)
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
            CurrentBiomeComponent current = _contexts.meta.currentBiome;
            Biome prev = _contexts.meta.previousBiome.value;

            foreach (TilesEntity e in entities) PickBiome(current, prev, e);
        }

        /// <summary>
        /// Distance is the tile's x plus z. Example: startDistance 10, boardSize 20 and
        /// blendDistance 5 give a band from 30 to 35. A tile at 32 gets InverseLerp 0.4, so it
        /// takes the current biome with a 40% chance and the previous one otherwise. At or below 30
        /// the factor is 0, and Random.value &lt; 0 never holds, so the previous biome is always
        /// chosen.
        /// </summary>
        protected void PickBiome(CurrentBiomeComponent current, Biome prev, TilesEntity tileEntity)
        {
            Vector3 position = tileEntity.position.value;
            float distance = position.x + position.z;

            float tilesPerRun = current.startDistance + _boardConfig.boardSize;
            var normalize = Mathf.InverseLerp(tilesPerRun, tilesPerRun + _boardConfig.blendDistance, distance);
            Biome biome = Random.value < normalize ? current.value : prev;
            tileEntity.ReplaceBiome(biome);
        }
    }
}
