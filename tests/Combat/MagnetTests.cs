/*
 * With random coins and the open tileset's pickups turned off, the only coin near the runner is
 * the one placed 1.5 to its side. That lets the test pin both the magnet's pull and the pick on
 * that coin.
 */
using UnityEngine;
using Xunit;
using Zalvevex.Host;

namespace Zalvevex.Tests.Combat
{
    public class MagnetTests : CombatTestBase
    {
        // Job 22: with the magnet owned, a coin beside the player's path is pulled in and picked.
        [Fact]
        public void TheMagnetPullsANearbyCoinToThePlayer()
        {
            Game game = StartGame();
            game.Data.coin.spawnChance = 0f;
            game.Data.openTileset.pickups.Clear();
            game.Data.magnet.Receive();
            Playing(game);
            CoreEntity player = game.Contexts.core.playerEntity;
            int coins = Coins(game);

            CoreEntity coin = game.Contexts.core.CreateEntity();
            game.Data.coin.Create(coin, player.position.value + new Vector3(1.5f, 0f, 0f));
            // Being pulled shows as the coin gaining a destination target entity within 60 frames.
            Assert.True(game.RunUntil(() => coin.hasDestinationTargetEntity, 60));
            Assert.True(game.RunUntil(() => !coin.isEnabled, 60));
            game.Frames(1);
            Assert.Equal(coins + 1, Coins(game));
        }
    }
}
