/*
 * Registers the board's services and config assets in the Zenject container, as singletons or as
 * instances, so board, trap and tileset code can get them by injection. Before the biome list is
 * bound, it is sorted by required player level. Each biome's enemies and tilesets are sorted with
 * their own comparers, so every consumer of the list sees the same order.
 */
using System;
using System.Collections.Generic;
using Zalvevex.Combat;
using Zalvevex.Traps;
using UnityEngine;
using Zenject;

namespace Zalvevex.Board
{
    [CreateAssetMenu(menuName = "Config/Tiles Installer")]
    public class BoardInstaller : ScriptableObjectInstaller
    {
        public List<Biome> biomes;
        public Biome trainingBiome;

        public BoardConfig boardConfig;

        public TileAnimationParams tileAnimationParams;
        public BaseTerrainGenerator defaultTerrainGenerator;

        public override void InstallBindings()
        {
            Container.Bind<BoardService>().AsSingle();
            Container.Bind<BiomeService>().AsSingle();

            Container.Bind<TilePositionIndex>().AsSingle();

            Container.Bind<TilesetSpawnService>().AsSingle();
            Container.Bind<CycleTrapService>().AsSingle();
            Container.Bind<ProjectileTrapService>().AsSingle();

            Container.BindInstance(defaultTerrainGenerator).AsSingle();
            Container.BindInstance(boardConfig);
            Container.BindInstance(tileAnimationParams);
            Container.BindInstance(trainingBiome);

            Container.Bind<TilesetAccessiblityCache>().AsSingle();

            SortBiomes();
            Container.BindInstance(biomes);
        }

        /// <summary>
        /// Sorts the serialized asset lists in place, so the new order stays on these assets.
        /// Ascending playerLevel puts the biome with the lowest requirement first.
        /// </summary>
        private void SortBiomes()
        {
            biomes.Sort((x, y) => x.playerLevel.CompareTo(y.playerLevel));
            foreach (Biome specialBiome in biomes)
            {
                specialBiome.enemies.Sort(new EnemyLevelComparer());
                specialBiome.tilesets.Sort(new TilesetComparer());
            }
        }
    }
}
