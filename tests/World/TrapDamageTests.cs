/*
 * Reaches a switch tileset ahead and walks the runner into its fire totem. The kill is expected to
 * carry the trap damage type, and the skin Animator to set Crash.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Zalvevex.Player;

namespace Zalvevex.Tests.World
{
    public class TrapDamageTests
    {
        // A burning fire totem's trigger kills the runner who walks in, with the trap's damage type (the crash animation).
        [Fact]
        public void ADeadlyTrapKillsTheRunnerWithItsDamageType()
        {
            using var run = new WorldRun(firstRun: false);
            run.Data.meadow.enemySpawnChance = run.Data.extraLife.spawnChance = 0f;
            run.OnlyTileset(run.Data.meadow, run.Data.switchTileset);
            Assert.True(run.Game.Play());
            Assert.True(run.Run(() => run.Tilesets.Any(t => t.tilesetInstance.origin.x + t.tilesetInstance.origin.z > 0), 2000));
            run.Data.switchTileset.spawnChance = 0f;
            // Chooses the nearest origin more than four tiles ahead on x and ahead of the runner's
            // row on z.
            Vector3 origin = run.Tilesets.Select(t => t.tilesetInstance.origin)
                .Where(o => o.x - 4 > run.Player.tileCoords.x && o.z + 1 > run.Player.tileCoords.y + 1)
                .OrderBy(o => o.x + o.z).First();

            // The first walk keeps to row origin.z. The second steps onto the totem at (origin.x +
            // 2, origin.z + 1), and the kill must follow within 60 frames.
            Assert.True(run.WalkTo((int)origin.x + 1, (int)origin.z, 2000, alongRow: true));
            Assert.True(run.WalkTo((int)origin.x + 2, (int)origin.z + 1, 300));
            Assert.True(run.Game.RunUntil(() => run.Player.hasKilled, 60));
            TilesEntity totem = run.Tile((int)origin.x + 2, (int)origin.z + 1);
            Assert.True(totem.isDeadly);
            Assert.Same(run.Data.trapDamage, run.Player.killed.damageType);
            Animator animator = run.Player.actor.instance.GetGameObject().GetComponent<SkinBehaviour>().skinParent.GetComponentInChildren<Animator>();
            Assert.True(animator.GetBool(Animator.StringToHash("Crash")));
        }
    }
}
