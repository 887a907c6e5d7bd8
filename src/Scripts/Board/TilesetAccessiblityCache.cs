/*
 * Precomputes a per-cell reachability grid for every tileset in the given biomes and the training
 * biome, keyed by the tileset's Unity instance ID. The grid is filled once, in the constructor. A
 * cell counts as safe when its tile is safe and the cell to its left or below is safe, and
 * anything outside the grid counts as safe. So a safe path has to enter from the low x or low z
 * edge and move only toward higher x or z. A lookup for a tileset outside those biomes throws from
 * the dictionary indexer.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Zalvevex.Board
{
    public class TilesetAccessiblityCache
    {
        private readonly List<Biome> _biomeList;
        private readonly Dictionary<int, Lookup> _cache;
        private readonly BoardConfig _boardConfig;
        private readonly Biome _trainingBiome;

        public TilesetAccessiblityCache(
            List<Biome> biomeList, 
            BoardConfig boardConfig,
            Biome trainingBiome)
        {
            _boardConfig = boardConfig;
            _biomeList = biomeList;
            _trainingBiome = trainingBiome;
            _cache = new Dictionary<int, Lookup>();

            PopulateCache();
        }

        public bool IsSafe(Tileset tileset, int x, int y)
        {
            Lookup lookup = _cache[tileset.GetInstanceID()];
            return lookup.table[x, y];
        }

        public bool IsSafe(Tileset tileset, Vector2Int localPos)
        {
            return IsSafe(tileset, localPos.x, localPos.y);
        }

        /// <summary>
        /// Converts a local world offset to grid indices by dividing by tile size and rounding;
        /// with tileSize 2, x 3.9 becomes 1.95 and rounds to 2.
        /// </summary>
        public bool IsSafe(Tileset tileset, Vector3 localPos)
        {
            return IsSafe(tileset, 
                Mathf.RoundToInt(localPos.x / _boardConfig.tileSize),
                Mathf.RoundToInt(localPos.z / _boardConfig.tileSize));
        }
        
        private void PopulateCache()
        {
            foreach (Biome biome in _biomeList)
            {
                foreach (Tileset tileset in biome.tilesets)
                {
                    AddToCache(tileset);
                }
            }

            foreach (Tileset tileset in _trainingBiome.tilesets)
            {
                AddToCache(tileset);
            }
        }

        private void AddToCache(Tileset tileset)
        {
            Lookup lookup = new Lookup(tileset);
            // Assigning through the indexer means a tileset listed in more than one biome replaces
            // its earlier entry instead of throwing.
            _cache[tileset.GetInstanceID()] = lookup;
        }

        public class Lookup
        {
            public Tileset tileset;
            public bool[,] table;

            public Lookup(Tileset tileset)
            {
                this.tileset = tileset;
                table = new bool[tileset.size.x, tileset.size.y];
                Build();
            }

            private void Build()
            {
                for (int i = 0; i < tileset.size.x; i++)
                {
                    for (int j = 0; j < tileset.size.y; j++)
                    {
                        table[i, j] = IsSafe(i, j);
                    }
                }
            }

            private bool IsSafe(int x, int y)
            {
                if (x >= tileset.size.x ||
                    y >= tileset.size.y ||
                    x < 0 ||
                    y < 0)
                {
                    return true;
                }

                Tile tile = tileset.GetTile(x, y);
                if (!tile.IsSafe())
                {
                    return false;
                }

                // In a 2x2 grid where only (0,1) is unsafe, (1,1) is still safe because the cell
                // below it, (1,0), is reachable from (0,0).
                return IsSafe(x - 1, y) ||
                       IsSafe(x, y - 1);
            }
        }
    }
}
