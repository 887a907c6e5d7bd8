/*
 * Checks pickups from two sides. Pickups spawned on the board at run start are each touched and
 * picked, and the test checks the balance, the saved storage and the player's lives. Effect
 * pickups built in code are each placed on the player through Pick. Their effects and run counters
 * are then checked, and the counters must read zero again after a game over and a new run.
 */
using System.Linq;
using Xunit;
using Zalvevex.Common;
using Zalvevex.Effect.Pickup;
using Zalvevex.Host;

namespace Zalvevex.Tests.Combat
{
    public class PickupTests : CombatTestBase
    {
        // Job 19: pickups spawn on the tile under them and are picked on contact: a coin credits (and saves) the
        // balance, an extra life goes to the player and is counted for the run.
        [Fact]
        public void SpawnedPickupsArePickedOnContact()
        {
            Game game = Playing(StartGame());
            CoreEntity player = game.Contexts.core.playerEntity;
            // Both First calls throw unless the board spawned at least one coin and one extra
            // life.
            CoreEntity[] pickups = game.Contexts.core.GetEntities().Where(e => e.isPickup && e.hasActor).ToArray();
            CoreEntity coin = pickups.First(e => e.pickupConfig.configObject == game.Data.coin);
            CoreEntity life = pickups.First(e => e.pickupConfig.configObject == game.Data.extraLife);
            // Each pickup's truncated x and z must equal its tile coordinates; a position of (4.0,
            // y, 7.0), for example, belongs to tile (4, 7).
            Assert.All(pickups, p => Assert.Equal(((int)p.position.value.x, (int)p.position.value.z), (p.tileCoords.x, p.tileCoords.y)));

            int coins = Coins(game);
            Touch(game, coin);
            Assert.True(game.RunUntil(() => !coin.isEnabled, 10));
            game.Frames(1);
            Assert.Equal(coins + game.Data.coin.CurrencyAmount, Coins(game));
            // The saved integer under this key must equal the balance just credited, so the coin
            // is written to storage too.
            Assert.Equal(Coins(game), game.Container.Resolve<IStorageService>().GetInt("tbs.meta.currency"));

            Touch(game, life);
            Assert.True(game.RunUntil(() => !life.isEnabled, 10));
            game.Frames(1);
            Assert.Equal(1, player.extraLifes.amount);
            // The extra life is counted in the meta context for the run as well as given to the
            // player.
            Assert.Equal(1, game.Contexts.meta.extraLifeCount.value);
        }

        // Job 19: each effect pickup applies its effect, is counted for the run-end analytics, and the next run counts
        // from zero.
        [Fact]
        public void EffectPickupsApplyAndAreCountedPerRun()
        {
            Game game = Playing(StartGame());
            var core = game.Contexts.core;
            var meta = game.Contexts.meta;
            CoreEntity player = core.playerEntity;
            int level = (int)player.level.value;

            // Pick waits up to 10 frames for each pickup to be disabled before the next one is
            // created.
            Pick(game, Effect<LevelModifierPickup>(game, p => p.Amount = 2));
            Pick(game, Effect<InvincibilityPickup>(game, p => p.Duration = 4));
            Pick(game, Effect<ImmortalityPickup>(game, p => p.Duration = 3));
            Pick(game, Effect<VelocityModifierPickup>(game, p => p.Value = 0.5f));
            game.Frames(1);
            Assert.Equal(level + 2, (int)player.level.value);
            Assert.True(core.isInvincibilityActive);
            Assert.True(core.isImmortalityActive);
            // A duration of 3 leaves between 2.5 and 3 on the timer a few frames after the pick.
            Assert.InRange(core.immortalityActiveEntity.timer.timeLeft, 2.5f, 3f);
            Assert.Equal(0.5f, player.speedModifier.value);
            // The extra-life count stays 0 because no extra life was picked in this run.
            Assert.Equal((1, 1, 0), (meta.levelModifierCount.value, meta.invincibilityCount.value, meta.extraLifeCount.value));

            player.ReplaceKilled(game.Data.fallDamage);
            Assert.True(game.RunUntil(() => game.State == GameState.GameOver, 300));
            // A full game over followed by a new run must bring every counter back to zero.
            Playing(game);
            Assert.Equal((0, 0, 0), (meta.levelModifierCount.value, meta.invincibilityCount.value, meta.extraLifeCount.value));
        }
    }
}
