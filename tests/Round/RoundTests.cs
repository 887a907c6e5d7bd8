/*
 * Plays one run for a returning player and checks its time, distance and coin counters. It then
 * ends the run at level 9, reads the saved top level and rounds finished, and follows the
 * game-over continue button back to the menu, where the round is reset.
 */
using Xunit;
using Zalvevex.Common;
using Zalvevex.Host;
using Zalvevex.Inventory.Currency;

namespace Zalvevex.Tests.Round
{
    public class RoundTests : RoundTestBase
    {
        // Job 23: a run counts its distance, time and coins; dying ends it and saves the top score and the rounds
        // finished; the menu starts the next round from zero.
        [Fact]
        public void ARunIsCountedAndItsEndSavesTopScoreAndRoundsFinished()
        {
            Game game = StartGame();
            GameOverScene scene = game.GameOver;
            Playing(game);
            MetaEntity round = game.Contexts.meta.roundEntity;
            int number = game.Contexts.meta.round.number;

            game.Frames(60);
            // Sixty frames make about one second of round time and about two units of distance,
            // hence the ranges.
            Assert.InRange(round.time.value, 0.95f, 1.05f);
            Assert.InRange(round.distance.value, 1.9f, 2.1f);
            int coins = round.currencyCollected.value;
            game.Container.Resolve<CurrencyService>().AddCurrency(7);
            game.Frames(1);
            Assert.Equal(coins + 7, round.currencyCollected.value);

            Die(game, 9);
            Assert.True(game.RunUntil(() => game.State == GameState.GameOver, 120));
            game.Frames(1);
            var storage = game.Container.Resolve<IStorageService>();
            Assert.Equal(9, storage.GetInt("tbs.meta.topLevel"));
            Assert.Equal(1, storage.GetInt("tbs.meta.roundsFinished"));

            Assert.True(Game.Press(scene.notifications.continueButton));
            Assert.True(game.RunUntil(() => game.State == GameState.MainMenu, 60));
            game.Frames(1);
            Assert.Equal(number + 1, game.Contexts.meta.round.number);
            // The round entity read before the run is the one checked here, so its distance and
            // coins are reset in place rather than on a new entity.
            Assert.Equal(0f, round.distance.value);
            Assert.Equal(0, round.currencyCollected.value);
        }
    }
}
