using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Zalvevex.Board;
using Zalvevex.Common;
using Zalvevex.Host;

namespace Zalvevex.Tests.World
{
    // A game started on fresh storage (the first run, or a later one that opens on the main menu) and the player's taps.
    internal sealed class WorldRun : IDisposable
    {
        public readonly Game Game;

        public WorldRun(bool firstRun, Action<StorageService> stored = null)
        {
            // A new folder for each run, so no two tests share saved state.
            string folder = Path.Combine(Path.GetTempPath(), "zalvevex-world-" + Guid.NewGuid().ToString("N"));
            if (firstRun)
            {
                // A first run finds its storage through this variable, which Dispose clears again.
                Environment.SetEnvironmentVariable("ZALVEVEX_DATA", folder);
                Game = Game.Start();
            }
            else
            {
                Game = TestGame.ReturningPlayer(folder, stored);
            }
        }

        public Contexts Contexts => Game.Contexts;

        public GameData Data => Game.Data;

        public CoreEntity Player => Contexts.core.playerEntity;

        public TilesEntity[] Tiles => Contexts.tiles.GetEntities().Where(t => t.isTile).ToArray();

        public TilesEntity[] Tilesets => Contexts.tiles.GetEntities().Where(t => t.hasTilesetInstance).ToArray();

        public TilesEntity Tile(int x, int z)
        {
            return Game.Container.Resolve<TilePositionIndex>().Get(x, z);
        }

        // Only this tileset of the biome spawns from now on.
        public void OnlyTileset(Biome biome, Tileset tileset)
        {
            foreach (Tileset t in biome.tilesets)
            {
                // Compared by reference; passing null leaves every tileset at zero.
                t.spawnChance = t == tileset ? 1f : 0f;
            }
        }

        // Runs, steering clear of what kills, until the condition holds.
        public bool Run(Func<bool> condition, int maxFrames)
        {
            // A new Pilot for each call, so no steering state carries over between calls.
            return new Pilot(Game).Run(condition, maxFrames);
        }

        // Runs onto the tile (x, z) ahead (see Pilot.WalkTo).
        public bool WalkTo(int x, int z, int maxFrames, bool alongRow = false)
        {
            return new Pilot(Game).WalkTo(x, z, maxFrames, alongRow);
        }

        public static void Near(Vector3 expected, Vector3 actual, float tolerance = 1e-4f)
        {
            Xunit.Assert.True(Vector3.Distance(expected, actual) <= tolerance, expected + " expected, not " + actual);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("ZALVEVEX_DATA", null);
        }
    }
}
