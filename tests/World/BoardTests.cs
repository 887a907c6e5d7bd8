/*
 * Checks board generation over real runs. The tests cover the opening board settling around the
 * starting bonfire, tiles falling behind the runner, tilesets placed ahead with their pickups and
 * a safe path, and the bonfire tileset being held back until a minimum distance. Each test builds
 * a WorldRun and steps until the runner passes a diagonal x + z threshold, then inspects tile and
 * tileset entities through run.Tiles, run.Tilesets and run.Tile(x, z).
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Zalvevex.Board;

namespace Zalvevex.Tests.World
{
    public class BoardTests
    {
        // Job 6
        [Fact]
        public void TheOpeningBoardRisesAroundTheBonfireAndTilesBehindTheRunnerFall()
        {
            using var run = new WorldRun(firstRun: false);
            // Forty frames before Play let the opening board finish rising. Every tile is then
            // expected to be Validated, at y 0, and with its view at the entity's position.
            run.Game.Frames(40);

            // Single requires exactly one tileset before Play. Its origin (-1, 0, -1) puts the
            // bonfire tile at (0, 0).
            TilesetInstanceComponent bonfire = run.Tilesets.Single().tilesetInstance;
            Assert.True(bonfire.tileset.isBonfire);
            Assert.Equal(new Vector3(-1, 0, -1), bonfire.origin);
            Assert.Same(run.Data.bonfireTile, run.Tile(0, 0).tileType.value);
            Assert.All(run.Tiles, t =>
            {
                Assert.Equal(TileGenerationPhase.Validated, t.tileGenerationPhase.value);
                Assert.Equal(t.position.value, t.actor.instance.GetGameObject().transform.localPosition);
                Assert.Equal(0f, t.position.value.y);
            });
            // Kept so the test can check later that the opening bonfire's view is deactivated once
            // the runner has moved on.
            GameObject bonfireView = run.Tile(0, 0).actor.instance.GetGameObject();

            Assert.True(run.Game.Play());
            // The runner steps along +x or +z, so x + z counts the tiles walked; 12 takes it past
            // the opening board.
            Assert.True(run.Run(() => run.Player.tileCoords.x + run.Player.tileCoords.y >= 12, 2000));
            run.Game.Frames(2);

            int x = run.Player.tileCoords.x, z = run.Player.tileCoords.y;
            // Tiles more than three behind on either axis must be falling. With the runner at (7,
            // 5), that is every tile with x < 4 or z < 2.
            Assert.All(run.Tiles.Where(t => t.tileCoords.x < x - 3 || t.tileCoords.y < z - 3), t => Assert.True(t.isFalling));
            // The board must already reach nine tiles ahead on both axes.
            Assert.NotNull(run.Tile(x + 9, z + 9));
            Assert.False(bonfireView.activeSelf);
        }
    
        // Job 7
        [Fact]
        public void TilesetsArePlacedAheadOnAValidPathWithTheirPickupsAndOldOnesGo()
        {
            using var run = new WorldRun(firstRun: false);
            run.Data.meadow.enemySpawnChance = 0f;
            // The opening origin is recorded before Play; after 16 tiles it must no longer be
            // among the tilesets.
            Vector3 opening = run.Tilesets.Single().tilesetInstance.origin;
            Assert.True(run.Game.Play());
            Assert.True(run.Run(() => run.Player.tileCoords.x + run.Player.tileCoords.y >= 16, 3000));
            run.Game.Frames(2);

            TilesEntity[] tilesets = run.Tilesets;
            Assert.DoesNotContain(tilesets, t => t.tilesetInstance.origin == opening);
            Assert.NotEmpty(tilesets);
            // Each tileset whose origin tile still exists must own that tile, and the tile's type
            // must be the tileset's tile at (0, 0). Origins already removed are skipped.
            foreach (TilesEntity tileset in tilesets)
            {
                Vector3 origin = tileset.tilesetInstance.origin;
                TilesEntity child = run.Tile((int)origin.x, (int)origin.z);
                if (child == null)
                {
                    continue;
                }
                Assert.Same(tileset, child.tilesetChild.parent);
                Assert.Same(tileset.tilesetInstance.tileset.GetTile(0, 0), child.tileType.value);
            }
            // An open tileset whose tile one step in from its origin still exists must have a coin
            // pickup entity on that tile.
            TilesEntity open = tilesets.First(t => t.tilesetInstance.tileset == run.Data.openTileset && run.Tile((int)t.tilesetInstance.origin.x + 1, (int)t.tilesetInstance.origin.z + 1) != null);
            Vector3 coinAt = open.tilesetInstance.origin + new Vector3(1, 0, 1);
            Assert.Contains(run.Contexts.core.GetEntities(), e => e.hasPickupConfig && e.pickupConfig.configObject == run.Data.coin &&
                                                                 e.tileCoords.x == (int)coinAt.x && e.tileCoords.y == (int)coinAt.z);

            // Floods forward from the runner's tile one diagonal at a time across 18 diagonals. A
            // valid-path tile at x + z = sum + 1 is reached when its left (x - 1) or back (z - 1)
            // neighbour was reached, and no reached tile may be deadly.
            int x = run.Player.tileCoords.x, z = run.Player.tileCoords.y;
            var reached = new System.Collections.Generic.HashSet<TilesEntity> { run.Tile(x, z) };
            for (int sum = x + z; sum < x + z + 18; sum++)
            {
                foreach (TilesEntity tile in run.Tiles.Where(t => t.tileCoords.x + t.tileCoords.y == sum + 1 && t.isValidPath))
                {
                    TilesEntity left = run.Tile(tile.tileCoords.x - 1, tile.tileCoords.y);
                    TilesEntity back = run.Tile(tile.tileCoords.x, tile.tileCoords.y - 1);
                    if (reached.Contains(left) || reached.Contains(back))
                    {
                        Assert.False(tile.isDeadly);
                        reached.Add(tile);
                    }
                }
            }
            // Some reached tile must lie nine ahead on x or z, so a non-deadly path runs to the
            // front of the board.
            Assert.Contains(reached, t => t.tileCoords.x == x + 9 || t.tileCoords.y == z + 9);
        }
    
        // Job 8
        [Fact]
        public void ABonfireTilesetSpawnsOnlyPastItsMinimumDistanceFromTheBiomeStart()
        {
            using var run = new WorldRun(firstRun: false);
            run.Data.meadow.enemySpawnChance = 0f;
            run.OnlyTileset(run.Data.meadow, run.Data.bonfireTileset);
            Assert.True(run.Game.Play());

            // The lower bound excludes the opening bonfire, whose origin sum is -1 + -1 = -2. Any
            // other bonfire tileset with an origin sum from -1 to 29 marks an early spawn.
            bool early = false;
            Assert.True(run.Run(() =>
            {
                early |= run.Tilesets.Any(t => t.tilesetInstance.origin.x + t.tilesetInstance.origin.z is > -2 and < 30);
                // The run stops once a bonfire tileset is placed with an origin sum of 30 or more.
                return run.Tilesets.Any(t => t.tilesetInstance.origin.x + t.tilesetInstance.origin.z >= 30);
            }, 3000));
            Assert.False(early);
        }
    }
}
