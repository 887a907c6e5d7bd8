/*
 * Checks where an enemy stands and how contact with it resolves by level. One enemy is taken from
 * the generated board and matched against the tile index at its coordinates. It is then moved onto
 * the player, who kills it and levels up. A second enemy above the new level is moved on next, and
 * it kills the player.
 */
using System.Linq;
using Xunit;
using Zalvevex.Board;
using Zalvevex.Common;
using Zalvevex.Host;

namespace Zalvevex.Tests.Combat
{
    public class EnemyTests : CombatTestBase
    {
        // Job 18: enemies stand on generated tiles; the player kills one of its own level and levels up, and is killed
        // by one above it.
        [Fact]
        public void AnEnemyOfThePlayersLevelDiesAndOneAboveKillsThePlayer()
        {
            Game game = Playing(StartGame());
            CoreEntity player = game.Contexts.core.playerEntity;
            int level = (int)player.level.value;

            CoreEntity weak = Enemy(game, level);
            TilesEntity tile = game.Container.Resolve<TilePositionIndex>().Get(weak.tileCoords.x, weak.tileCoords.y);
            // The enemy's tile must carry flagDontSpawn, and the enemy must sit on that tile's x
            // and z.
            Assert.True(tile.flagDontSpawn);
            Assert.Equal(tile.position.value.x, weak.position.value.x);
            Assert.Equal(tile.position.value.z, weak.position.value.z);

            Touch(game, weak);
            Assert.True(game.RunUntil(() => !weak.isEnabled, 10));
            Assert.Equal(level + 1, (int)player.level.value);
            Assert.Equal(1, player.enemiesKilledCount.value);
            Assert.False(player.hasKilled);

            // After the kill the player is at level + 1, so level + 2 is one above it; the test
            // expects enemy damage and a surviving enemy.
            CoreEntity strong = Enemy(game, level + 2);
            Touch(game, strong);
            Assert.True(game.RunUntil(() => player.hasKilled, 10));
            Assert.Same(game.Data.enemyDamage, player.killed.damageType);
            Assert.False(strong.hasKilled);
        }
    }
}
