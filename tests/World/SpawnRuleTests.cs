/*
 * Checks each spawn-condition asset by calling CanSpawn and Spawned directly, with two separate
 * Tileset instances as the objects and positions on the x–z plane. Tests that need only state
 * inject a bare Contexts. Tests that need the running game start a returning player on a temporary
 * storage folder and register the condition through the container. Several assertions pin down how
 * distance is measured: the interval, minimum-distance and centering cases all fit x plus z, or a
 * sum of absolute offsets.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;
using Zalvevex.Board;
using Zalvevex.Common;
using Zalvevex.Host;

namespace Zalvevex.Tests.World
{
    // The spawn-condition assets as BoardElement.CanSpawn/Create call them: CanSpawn(config, position), Spawned(config, position).
    public class SpawnRuleTests
    {
        /// <summary>
        /// These are two distinct assets, so per-object grouping can tell spawns of A from spawns
        /// of B.
        /// </summary>
        private static readonly ScriptableObject A = ScriptableObject.CreateInstance<Tileset>();
        private static readonly ScriptableObject B = ScriptableObject.CreateInstance<Tileset>();

        // What SpawnConditionInstaller's QueueForInject does for a condition that needs only the contexts.
        private static T Condition<T>(Contexts contexts) where T : SpawnCondition
        {
            var condition = ScriptableObject.CreateInstance<T>();
            condition.Inject(contexts);
            return condition;
        }

        /// <summary>
        /// Unlike the contexts overload, this one adds the condition to the container's
        /// List&lt;SpawnCondition&gt; and then injects its dependencies through the container, so
        /// the game-level tests use it.
        /// </summary>
        private static T Condition<T>(Game game) where T : SpawnCondition
        {
            var condition = ScriptableObject.CreateInstance<T>();
            game.Container.Resolve<List<SpawnCondition>>().Add(condition);
            game.Container.Inject(condition);
            return condition;
        }

        // A returning player on the main menu with the first biome unlocked, the board settled.
        private static Game Started(string folder)
        {
            Game game = TestGame.ReturningPlayer(folder, s => s.SetStringList("tbs.meta.unlockedBiomes", new List<string> { "Meadow" }));
            game.Frames(40);
            return game;
        }

        private static Vector3 At(int x, int z)
        {
            return new Vector3(x, 0, z);
        }

        [Fact]
        public void CountLimitsSpawnsPerConditionOrPerObject()
        {
            var contexts = new Contexts();
            // The default grouping counts every spawn the condition is told of, whatever the
            // object. The per-object copy keeps one count per object, so A using up its limit of 1
            // leaves B free.
            var shared = ScriptableObject.CreateInstance<CountSpawnCondition>();
            shared.countLimit = 2;
            var perObject = ScriptableObject.CreateInstance<CountSpawnCondition>();
            perObject.countLimit = 1;
            perObject.relatedGroup = RelatedGroup.Object;
            shared.Inject(contexts);
            perObject.Inject(contexts);

            shared.Spawned(A, At(1, 1));
            Assert.True(shared.CanSpawn(B, At(2, 2)));
            shared.Spawned(B, At(2, 2));
            // One spawn of A and one of B fill the shared limit of 2, so a third spawn, of A, is
            // refused.
            Assert.False(shared.CanSpawn(A, At(3, 3)));

            perObject.Spawned(A, At(1, 1));
            Assert.False(perObject.CanSpawn(A, At(2, 2)));
            Assert.True(perObject.CanSpawn(B, At(2, 2)));
        }

        [Fact]
        public void CountsStartAgainAfterGameOver()
        {
            // Each test gets its own temporary folder, so stored progress stays apart between
            // tests. TestGame.Forget sits in finally so it runs even when an assertion throws.
            string folder = Path.Combine(Path.GetTempPath(), "zalvevex-rules-" + System.Guid.NewGuid().ToString("N"));
            Game game = Started(folder);
            try
            {
                var count = Condition<CountSpawnCondition>(game);
                count.countLimit = 1;
                count.Spawned(A, At(5, 5));
                game.Frames(1);
                Assert.False(count.CanSpawn(A, At(6, 6)));

                // After the state switches to GameOver and a frame passes, the count is empty
                // again, so (1,1) is allowed while the limit is still 1.
                game.Container.Resolve<GameStateService>().SetState(GameState.GameOver);
                game.Frames(1);
                Assert.True(count.CanSpawn(A, At(1, 1)));
            }
            finally
            {
                TestGame.Forget(folder);
            }
        }

        [Fact]
        public void CountInBiomeStartsAgainInANewBiome()
        {
            string folder = Path.Combine(Path.GetTempPath(), "zalvevex-rules-" + System.Guid.NewGuid().ToString("N"));
            Game game = Started(folder);
            try
            {
                var inBiome = Condition<CountInBiomeSpawnCondition>(game);
                inBiome.countLimit = 1;
                var count = Condition<CountSpawnCondition>(game);
                count.countLimit = 1;
                inBiome.Spawned(A, At(5, 5));
                count.Spawned(A, At(5, 5));
                game.Frames(1);
                Assert.False(inBiome.CanSpawn(A, At(6, 6)));

                // The current biome becomes desert from distance 40 on. At (41,0), past that
                // start, the in-biome count is back to zero, while the run-wide count still holds
                // its one spawn.
                game.Contexts.meta.ReplaceCurrentBiome(game.Data.desert, 40);
                game.Frames(1);
                Assert.True(inBiome.CanSpawn(A, At(41, 0)));
                Assert.False(count.CanSpawn(A, At(41, 0)));
            }
            finally
            {
                TestGame.Forget(folder);
            }
        }

        [Fact]
        public void DistanceIntervalWaitsPastTheLastSpawnPlusTheIntervalPerConditionOrPerObject()
        {
            var contexts = new Contexts();
            var shared = ScriptableObject.CreateInstance<DistanceIntervalSpawnCondition>();
            shared.distanceInterval = 5;
            var perObject = ScriptableObject.CreateInstance<DistanceIntervalSpawnCondition>();
            perObject.distanceInterval = 5;
            perObject.relatedGroup = RelatedGroup.Object;
            shared.Inject(contexts);
            perObject.Inject(contexts);

            Assert.True(shared.CanSpawn(A, At(0, 0)));
            // Trace with interval 5 after a spawn at (3,2). The last spawn counts as 3 + 2 = 5, so
            // a new position must pass 5 + 5 = 10. The point (5,5) sums to 10 and is refused, and
            // (5,6) sums to 11 and is allowed.
            shared.Spawned(A, At(3, 2));
            Assert.False(shared.CanSpawn(B, At(5, 5)));
            Assert.True(shared.CanSpawn(B, At(5, 6)));

            // Per object, B has no spawn of its own, so it is allowed even at (1,1), behind A's
            // spawn, while A at (5,5) still has to wait.
            perObject.Spawned(A, At(3, 2));
            Assert.True(perObject.CanSpawn(B, At(1, 1)));
            Assert.False(perObject.CanSpawn(A, At(5, 5)));
        }

        [Fact]
        public void LevelAllowsSpawnsFromItsPlayerLevelUp()
        {
            var contexts = new Contexts();
            CoreEntity player = contexts.core.CreateEntity();
            player.isPlayer = true;
            player.AddLevel(new SecureInt(2));
            var level = Condition<LevelSpawnCondition>(contexts);
            level.level = 3;

            // At player level 2 against a required 3 the condition refuses. Once the level is
            // replaced with 3 it allows, so reaching the required level exactly is enough.
            Assert.False(level.CanSpawn(A, At(9, 9)));
            player.ReplaceLevel(new SecureInt(3));
            Assert.True(level.CanSpawn(A, At(9, 9)));
        }

        [Fact]
        public void MinDistanceWithoutFromBiomeStartCountsFromTheRunStart()
        {
            var contexts = new Contexts();
            // The biome starts at 20, but with the biome-start option off, the minimum of 10
            // counts from 0. The point (4,6) sums to 10 and passes, and (4,5) sums to 9 and fails.
            contexts.meta.ReplaceCurrentBiome(ScriptableObject.CreateInstance<Biome>(), 20);
            var min = Condition<MinDistanceSpawnCondition>(contexts);
            min.minDistance = 10;

            Assert.True(min.CanSpawn(A, At(4, 6)));
            Assert.False(min.CanSpawn(A, At(4, 5)));
        }

        [Fact]
        public void CompositeNeedsEveryConditionAndTellsEachOfASpawn()
        {
            var contexts = new Contexts();
            var count = Condition<CountSpawnCondition>(contexts);
            count.countLimit = 1;
            var interval = Condition<DistanceIntervalSpawnCondition>(contexts);
            interval.distanceInterval = 3;
            var composite = Condition<CompositeSpawnCondition>(contexts);
            composite.conditions = new List<SpawnCondition> { count, interval };

            Assert.True(composite.CanSpawn(A, At(1, 1)));
            // Once the composite reports a spawn at (1,1), the interval alone allows (9,9), which
            // sums to 18, well past 2 + 3. The count of 1 is used up, though, so the composite
            // refuses. The point (2,3) sums to 5, not past 5, which shows the interval recorded
            // the spawn as well.
            composite.Spawned(A, At(1, 1));
            Assert.True(interval.CanSpawn(A, At(9, 9)));
            Assert.False(composite.CanSpawn(A, At(9, 9)));
            Assert.False(interval.CanSpawn(A, At(2, 3)));
        }

        [Fact]
        public void TimeWindowsRunFromTheirStartHourToBeforeTheirEndHourAlsoPastMidnight()
        {
            var contexts = new Contexts();
            int h = UnbiasedTime.Instance.Now().Hour;

            bool Window(int minHour, int maxHour)
            {
                var time = ScriptableObject.CreateInstance<CurrentTimeSpawnCondition>();
                time.minHour = minHour;
                time.maxHour = maxHour;
                time.Inject(contexts);
                return time.CanSpawn(A, At(0, 0));
            }

            Assert.True(Window(h, h + 1));
            Assert.False(Window(h + 1, h + 2));
            // When the end hour is below the start hour, the window wraps past midnight. The
            // window from h round to before h - 1 still holds h, and at h = 0 the window from 23
            // to 1 holds 0. The window from h + 1 round to before h holds every hour but h, so it
            // refuses; it is only checked while h + 1 is at most 23.
            Assert.True(h >= 1 ? Window(h, h - 1) : Window(23, 1));
            if (h <= 22)
            {
                Assert.False(Window(h + 1, h));
            }
        }

        [Fact]
        public void ReachableNeedsThePathBehindAndALeftOrBackNeighbourOnIt()
        {
            string folder = Path.Combine(Path.GetTempPath(), "zalvevex-rules-" + System.Guid.NewGuid().ToString("N"));
            Game game = Started(folder);
            try
            {
                var reachable = Condition<ReachableSpawnCondition>(game);
                var index = game.Container.Resolve<TilePositionIndex>();
                // For a spawn at (1,1), the tiles are (0,0) behind, (0,1) left and (1,0) back. The
                // first check shows that the behind tile on the path is not enough on its own.
                TilesEntity behind = index.Get(0, 0), left = index.Get(0, 1), back = index.Get(1, 0);
                behind.isValidPath = true;
                left.isValidPath = false;
                back.isValidPath = false;

                Assert.False(reachable.CanSpawn(A, At(1, 1)));
                left.isValidPath = true;
                Assert.True(reachable.CanSpawn(A, At(1, 1)));
                left.isValidPath = false;
                back.isValidPath = true;
                Assert.True(reachable.CanSpawn(A, At(1, 1)));
                // Either side neighbour will do, but the behind tile is required: with it off, a
                // valid back tile no longer helps.
                behind.isValidPath = false;
                Assert.False(reachable.CanSpawn(A, At(1, 1)));
                // At the board's edge, (-3,-2) has a valid back tile at (-3,-3). Its behind tile
                // (-4,-3) is not in the index at all, and a missing tile counts as off the path.
                index.Get(-3, -3).isValidPath = true;
                Assert.Null(index.Get(-4, -3));
                Assert.False(reachable.CanSpawn(A, At(-3, -2)));
            }
            finally
            {
                TestGame.Forget(folder);
            }
        }

        [Fact]
        public void CenteredAllowsPositionsNearTheBoardsFarCornerOnly()
        {
            string folder = Path.Combine(Path.GetTempPath(), "zalvevex-rules-" + System.Guid.NewGuid().ToString("N"));
            Game game = Started(folder);
            try
            {
                var centered = Condition<CenteredSpawnCondition>(game);
                centered.maxOffset = 3;
                CoreEntity player = game.Contexts.core.playerEntity;
                int corner = game.Data.boardConfig.boardSize;
                // The center is the far corner at boardSize, shifted by the player's tile
                // coordinates (2,1). With maxOffset 3, the offsets (0,0), (-2,+1) and (+2,-1) sum
                // to at most 3 in absolute value and pass, while (+2,+2) sums to 4 and fails.
                player.ReplaceTileCoords(2, 1);

                Assert.True(centered.CanSpawn(A, At(corner + 2, corner + 1)));
                Assert.True(centered.CanSpawn(A, At(corner, corner + 2)));
                Assert.True(centered.CanSpawn(A, At(corner + 4, corner)));
                Assert.False(centered.CanSpawn(A, At(corner + 4, corner + 3)));
            }
            finally
            {
                TestGame.Forget(folder);
            }
        }

        [Fact]
        public void ZonesKeepSpawnsApartGloballyPerConditionOrPerObjectAndZonesLeftBehindGo()
        {
            string folder = Path.Combine(Path.GetTempPath(), "zalvevex-rules-" + System.Guid.NewGuid().ToString("N"));
            Game game = Started(folder);
            try
            {
                // The narrow and wide conditions keep the default group and see each other's zones
                // below. The per-condition copy sees only its own zones, and the per-object copy
                // sees only zones of the same object.
                var narrow = ScriptableObject.CreateInstance<ZoneIntervalSpawnCondition>();
                narrow.range = 2;
                var wide = ScriptableObject.CreateInstance<ZoneIntervalSpawnCondition>();
                wide.range = 4;
                var shared = ScriptableObject.CreateInstance<ZoneIntervalSpawnCondition>();
                shared.range = 2;
                shared.relatedGroup = RelatedGroupWithGlobal.Condition;
                var perObject = ScriptableObject.CreateInstance<ZoneIntervalSpawnCondition>();
                perObject.range = 2;
                perObject.relatedGroup = RelatedGroupWithGlobal.Object;
                foreach (SpawnCondition condition in new SpawnCondition[] { narrow, wide, shared, perObject })
                {
                    game.Container.Resolve<List<SpawnCondition>>().Add(condition);
                    game.Container.Inject(condition);
                }
                Vector3 player = game.Contexts.core.playerEntity.position.value;
                int x = (int)player.x, z = (int)player.z;

                // An offset of 3 along x lies outside range 2 but inside range 4. The next checks
                // show a position is refused when either the checking condition's range or the
                // range of the condition that made the nearby spawn reaches it.
                narrow.Spawned(A, At(x + 10, z + 10));
                Assert.True(narrow.CanSpawn(B, At(x + 13, z + 10)));
                Assert.False(wide.CanSpawn(B, At(x + 13, z + 10)));
                wide.Spawned(A, At(x + 20, z + 20));
                Assert.False(narrow.CanSpawn(B, At(x + 23, z + 20)));
                // The per-condition copy has no spawns of its own yet, so it allows the spot
                // narrow already holds.
                Assert.True(shared.CanSpawn(B, At(x + 10, z + 10)));

                shared.Spawned(A, At(x + 10, z + 10));
                Assert.False(shared.CanSpawn(B, At(x + 11, z + 11)));
                // The offset (1,1) lies inside the range of 2 and is refused, while the offset
                // (2,1) is allowed.
                Assert.True(shared.CanSpawn(B, At(x + 12, z + 11)));

                perObject.Spawned(A, At(x + 10, z + 10));
                // B may spawn right on A's spot, while A is refused one tile away.
                Assert.True(perObject.CanSpawn(B, At(x + 10, z + 10)));
                Assert.False(perObject.CanSpawn(A, At(x + 11, z + 10)));

                // These spawns lie three tiles past the destroy distance behind the player on one
                // axis. After the later spawns at +40,+40, their zones refuse nothing, while the
                // zone at +10,+10 still refuses.
                int gone = game.Data.boardConfig.tileDestroyDistance + 3;
                shared.Spawned(A, At(x - gone, z + 30));
                narrow.Spawned(A, At(x + 30, z - gone));
                shared.Spawned(A, At(x + 40, z + 40));
                narrow.Spawned(A, At(x + 40, z + 40));
                Assert.True(shared.CanSpawn(B, At(x - gone, z + 30)));
                Assert.True(narrow.CanSpawn(B, At(x + 30, z - gone)));
                Assert.False(shared.CanSpawn(B, At(x + 10, z + 10)));
            }
            finally
            {
                TestGame.Forget(folder);
            }
        }
    }
}
