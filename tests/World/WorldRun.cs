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
            string folder = Path.Combine(Path.GetTempPath(), "zalvevex-world-" + Guid.NewGuid().ToString("N"));
            if (firstRun)
            {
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
                t.spawnChance = t == tileset ? 1f : 0f;
            }
        }

        // Runs, turning every `turnEvery` frames, until the condition holds.
        public bool Run(Func<bool> condition, int maxFrames, int turnEvery = 40)
        {
            int frame = 0;
            return Game.RunUntil(() =>
            {
                if (++frame % turnEvery == 0)
                {
                    Game.Tap();
                }
                return condition();
            }, maxFrames);
        }

        // Runs onto the tile (x, z) ahead, tapping during a step when the next one should turn: at the target's column or
        // row, or (alongRow) up to the target's row first and then along it.
        public bool WalkTo(int x, int z, int maxFrames, bool alongRow = false)
        {
            Vector3 tapped = Vector3.one * float.NaN;
            return Game.RunUntil(() =>
            {
                CoreEntity p = Player;
                if (p.tileCoords.x == x && p.tileCoords.y == z)
                {
                    return true;
                }
                if (p.hasMovementDestination && p.movementDestination.value != tapped && Contexts.requests.directionChangeQueue.value.Count == 0)
                {
                    Vector3 to = p.movementDestination.value;
                    bool alongX = p.movementDirection.value.x > 0.5f;
                    int toX = Mathf.RoundToInt(to.x), toZ = Mathf.RoundToInt(to.z);
                    bool nextAlongX = alongRow ? toZ >= z : alongX ? toX < x || toZ >= z : toZ >= z && toX < x;
                    if (nextAlongX != alongX)
                    {
                        tapped = to;
                        Game.Tap();
                    }
                }
                return false;
            }, maxFrames);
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
