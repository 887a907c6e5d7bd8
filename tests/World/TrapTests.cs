/*
 * Checks trap tilesets over real runs: spike cycle traps, fixed always-deadly and always-safe
 * spikes, a switch that puts out its fire totem, a boulder rolling at an aligned runner, and the
 * coin thief. Each test limits the meadow's tilesets with OnlyTileset and steps the run until the
 * wanted tile, tileset or entity appears. Tests needing a target ahead pick it with Ahead, stop
 * further spawns of that tileset, and walk the runner there with WalkTo before checking deadly
 * state, views and kills.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Zalvevex.Board;
using Zalvevex.Traps;

namespace Zalvevex.Tests.World
{
    public class TrapTests
    {
        // Job 14: the spikes rise to their alert height, up to deadly and back down to rest as the walk cycles go.
        [Fact]
        public void ACycleTrapTurnsDeadlyAndSafeByWalkCyclesWithAnAlertBefore()
        {
            using var run = new WorldRun(firstRun: false);
            run.Data.meadow.enemySpawnChance = 0f;
            run.OnlyTileset(run.Data.meadow, run.Data.spikeTileset);
            Assert.True(run.Game.Play());

            TilesEntity trap = null;
            // Waits for a cycle trap tile that has both a view and a timer, so its state and its
            // spikes can be tracked.
            Assert.True(run.Run(() => (trap = run.Tiles.FirstOrDefault(t => t.hasCycleTrapTile && t.hasActor && t.hasTimer)) != null, 2000));
            var behaviour = trap.actor.instance.GetGameObject().GetComponent<SpikeTrapBehaviour>();
            bool deadly = trap.isDeadly;
            int changes = 0;
            bool alerted = false, raised = false;
            // Within 300 steps the trap must switch deadly state at least three times. The spikes
            // must also rest at alertYPos at least once while safe and at enabledYPos while
            // deadly, each within 0.01.
            Assert.True(run.Run(() =>
            {
                float y = behaviour.spikes.localPosition.y;
                alerted |= !trap.isDeadly && Mathf.Abs(y - behaviour.alertYPos) < 0.01f;
                raised |= trap.isDeadly && Mathf.Abs(y - behaviour.enabledYPos) < 0.01f;
                if (trap.isDeadly != deadly)
                {
                    deadly = trap.isDeadly;
                    changes++;
                }
                return changes >= 3 && alerted && raised;
            }, 300));
        }

        // Job 14: a spike trap set always deadly is deadly when the runner steps on it, also when its safe period lasts
        // longer (5 walk cycles, its first one counted to the end of the whole cycle); one set always safe is not.
        [Theory]
        [InlineData(CycleTrapTile.TrapType.AlwaysDeadly, 1, 5, true)]
        [InlineData(CycleTrapTile.TrapType.AlwaysSafe, 1, 1, false)]
        public void ASpikeTrapSetAlwaysDeadlyKillsTheRunnerAndOneSetAlwaysSafeLetsItThrough(CycleTrapTile.TrapType type, int on, int off, bool kills)
        {
            using var run = new WorldRun(firstRun: false);
            run.Data.meadow.enemySpawnChance = 0f;
            run.Data.spikeTrap.trapType = type;
            run.Data.spikeTrap.onCycles = on;
            run.Data.spikeTrap.offCycles = off;
            run.OnlyTileset(run.Data.meadow, run.Data.spikeTileset);
            Assert.True(run.Game.Play());
            Assert.True(run.Run(() => run.Tilesets.Any(t => t.tilesetInstance.origin.x + t.tilesetInstance.origin.z > 0), 2000));
            run.Data.spikeTileset.spawnChance = 0f;
            Vector3 origin = Ahead(run);

            // The runner is walked to the tile one step in from the origin on both axes; after 30
            // frames hasKilled must match the case.
            Assert.True(run.WalkTo((int)origin.x + 1, (int)origin.z + 1, 2000));
            run.Game.Frames(30);
            Assert.Equal(kills, run.Player.hasKilled);
        }

        // Job 15
        [Fact]
        public void SteppingOnASwitchPutsOutTheFireTotemOfItsTilesetSoTheRunnerPassesIt()
        {
            using var run = new WorldRun(firstRun: false);
            run.Data.meadow.enemySpawnChance = 0f;
            run.OnlyTileset(run.Data.meadow, run.Data.switchTileset);
            Assert.True(run.Game.Play());
            Assert.True(run.Run(() => run.Tilesets.Any(t => t.tilesetInstance.origin.x + t.tilesetInstance.origin.z > 0), 2000));
            run.Data.switchTileset.spawnChance = 0f;
            Vector3 origin = Ahead(run);

            // Walking along row origin.z + 1 to origin.x is expected to trigger the switch. Two
            // frames later, the totem two tiles further on that row must be non-deadly with its
            // collider object inactive.
            Assert.True(run.WalkTo((int)origin.x, (int)origin.z + 1, 2000, alongRow: true));
            run.Game.Frames(2);
            TilesEntity totem = run.Tile((int)origin.x + 2, (int)origin.z + 1);
            Assert.False(totem.isDeadly);
            Assert.False(totem.actor.instance.GetGameObject().GetComponent<RemoteFireTotemBehaviour>().colliderCache.activeSelf);

            // Walking on past the totem to origin.x + 3 must leave the runner alive.
            Assert.True(run.WalkTo((int)origin.x + 3, (int)origin.z + 1, 300, alongRow: true));
            Assert.False(run.Player.hasKilled);
        }

        // Job 16
        [Fact]
        public void ABoulderRollsSpinningAtTheAlignedRunnerAndGoesOnceOffTheBoard()
        {
            using var run = new WorldRun(firstRun: false);
            run.Data.meadow.enemySpawnChance = 0f;
            run.OnlyTileset(run.Data.meadow, run.Data.boulderTileset);
            Assert.True(run.Game.Play());
            Assert.True(run.Run(() => run.Tilesets.Any(t => t.tilesetInstance.origin.x + t.tilesetInstance.origin.z > 0), 2000));
            run.Data.boulderTileset.spawnChance = 0f;
            Vector3 origin = Ahead(run);
            // Stops three tiles short of the origin on row origin.z + 1, aligned with the boulder
            // at (origin.x, origin.z + 1).
            Assert.True(run.WalkTo((int)origin.x - 3, (int)origin.z + 1, 2000, alongRow: true));

            CoreEntity boulder = run.Contexts.core.GetEntities().Single(e => e.isRollingProjectile && e.tileCoords.x == (int)origin.x && e.tileCoords.y == (int)origin.z + 1);
            Transform graphics = boulder.actor.instance.GetGameObject().GetComponent<BoulderBehaviour>().graphics;
            GameObject view = boulder.actor.instance.GetGameObject();
            // Once the boulder has a velocity, the tap turns the runner to +z. After 30 frames the
            // boulder must still roll toward -x, already past origin.x, with its graphics rotated.
            Assert.True(run.Game.RunUntil(() => boulder.hasVelocity, 120));
            Assert.True(run.Game.Tap());
            Quaternion turned = graphics.rotation;
            run.Game.Frames(30);
            WorldRun.Near(Vector3.left, boulder.movementDirection.value);
            Assert.True(boulder.velocity.value > 0f);
            Assert.True(boulder.position.value.x < origin.x);
            Assert.NotEqual(turned, graphics.rotation);

            // Within 600 steps the boulder entity must be disabled and its view inactive, with the
            // runner unharmed.
            Assert.True(run.Run(() => !boulder.isEnabled, 600));
            Assert.False(view.activeSelf);
            Assert.False(run.Player.hasKilled);
        }

        // Job 17
        [Fact]
        public void TheCoinThiefFleesTheApproachingRunnerDroppingCoinsUntilCaught()
        {
            using var run = new WorldRun(firstRun: false);
            run.Data.meadow.enemySpawnChance = 0f;
            run.OnlyTileset(run.Data.meadow, null);
            Assert.True(run.Game.Play());
            run.Game.Frames(60);
            run.Data.coinThief.spawnChance = 0.1f;
            CoreEntity thief = null;
            // Only a thief more than four tiles ahead on x and two on z counts, found after 60
            // frames with its spawn chance raised to 0.1.
            Assert.True(run.Run(() => (thief = run.Contexts.core.GetEntities().FirstOrDefault(e => e.hasPickupDroppingNPC &&
                e.tileCoords.x > run.Player.tileCoords.x + 4 && e.tileCoords.y > run.Player.tileCoords.y + 2)) != null, 2000));
            run.Data.coinThief.spawnChance = 0f;
            int x = thief.tileCoords.x, z = thief.tileCoords.y;
            // Coin and extra-life spawning is stopped so the handler below counts only pickups
            // that appear through the thief.
            run.Data.coin.spawnChance = run.Data.extraLife.spawnChance = 0f;
            int dropped = 0;
            // Counts new pickup entities at or beyond the thief's first tile on both axes.
            run.Contexts.core.GetGroup(CoreMatcher.PickupConfig).OnEntityAdded += (group, entity, index, component) =>
                dropped += entity.position.value.x >= x && entity.position.value.z >= z ? 1 : 0;

            Assert.True(run.WalkTo(x - 3, z, 2000, alongRow: true));
            // Approaching to three tiles short along its row must make the thief disappear at
            // least two tiles on by x + z. It must drop PickupsCount - 1 pickups and not end
            // facing -x.
            Assert.True(run.Game.RunUntil(() => thief.isNPCDisappeared, 600));
            Assert.True(thief.tileCoords.x + thief.tileCoords.y >= x + z + 2);
            Assert.Equal(run.Data.coinThief.PickupsCount - 1, dropped);
            Assert.NotEqual(Vector3.left, thief.rotation.forward);
        }

        // The nearest tileset ahead whose second row the runner can still reach from the left.
        private static Vector3 Ahead(WorldRun run)
        {
            // With the runner at (3, 2), an origin needs x > 7 and z > 2, and the one with the
            // smallest x + z is returned. First throws when no origin qualifies.
            return run.Tilesets.Select(t => t.tilesetInstance.origin)
                .Where(o => o.x - 4 > run.Player.tileCoords.x && o.z + 1 > run.Player.tileCoords.y + 1)
                .OrderBy(o => o.x + o.z).First();
        }
    }
}
