using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Zalvevex.Host;
using Zalvevex.Inventory.Currency;
using Zalvevex.Purchases;
using Zalvevex.Revive;

namespace Zalvevex.Tests.Round
{
    public class ReviveTests : RoundTestBase
    {
        /// <summary>
        /// Counts board rebuilds, so the test can check there was exactly one.
        /// </summary>
        private class BoardListener : IRebuildBoardListener
        {
            public int rebuilds;

            public void OnRebuildBoard()
            {
                rebuilds++;
            }
        }

        // Job 25: dying past the revive distance offers a revive; paying its price in coins confirms it, a tap
        // resumes the run alive on a rebuilt board.
        [Fact]
        public void ACoinReviveSpendsThePriceAndResumesTheRunOnARebuiltBoard()
        {
            Game game = Playing(StartGame());
            var board = new BoardListener();
            game.Contexts.core.CreateEntity().AddRebuildBoardListener(board);
            // With a price of 100, 150 coins leave 50 after the revive.
            game.Container.Resolve<CurrencyService>().AddCurrency(150);

            DieFarAway(game);
            Assert.True(game.RunUntil(() => game.Contexts.meta.reviveState.current == ReviveState.ModalDisplayed, 180));
            Assert.Equal(GameState.Revive, game.State);
            game.Frames(40);
            // Find returns the first active object with this name.
            Assert.True(Game.Press(GameObject.Find("PayButton").transform));
            game.Frames(1);
            Assert.Equal(50, (int)game.Contexts.meta.currency.value);

            Assert.True(TestGame.TouchToResume(game));
            game.Frames(1);
            Assert.False(game.Contexts.core.playerEntity.hasKilled);
            Assert.Equal(1, board.rebuilds);
            Assert.Equal(1, game.Contexts.meta.revivesForCurrencyCount.value);

            // Job 42: the run's end, after the game-over window, reports the continue it bought; the next run starts from none.
            DieFarAway(game);
            Assert.True(game.RunUntil(() => game.State == GameState.GameOver, 600));
            // The run-end report is printed when continuing to the menu.
            string printed = TestGame.Printed(() => Assert.True(game.ContinueToMenu()));
            Assert.Contains("event_name=run_end", printed);
            // The trailing comma keeps a count such as 10 from matching.
            Assert.Contains("continue_sc_count=1,", printed);
            // The counter is reset for the next run.
            Assert.Equal(0, game.Contexts.meta.revivesForCurrencyCount.value);
        }

        // The modal's countdown runs out into game over; nothing is spent.
        [Fact]
        public void AnUnansweredReviveCountsDownIntoGameOver()
        {
            Game game = Playing(StartGame());
            game.Container.Resolve<CurrencyService>().AddCurrency(150);

            DieFarAway(game);
            Assert.True(game.RunUntil(() => game.Contexts.meta.reviveState.current == ReviveState.ModalDisplayed, 180));
            game.Frames(60);
            // The countdown label reads "4" 60 frames after the modal appears.
            Assert.Equal("4", GameObject.Find("Countdown").GetComponent<TMPro.TextMeshProUGUI>().text);
            Assert.True(game.RunUntil(() => game.State == GameState.GameOver, 300));
            // Letting the countdown run out spends nothing.
            Assert.Equal(150, (int)game.Contexts.meta.currency.value);
        }

        // Too few coins: the countdown pauses for the offer to buy coins, whose "Yes" sends the store request (answered
        // unpaid, so the countdown goes on) and whose "No", offered again, rejects the revive.
        [Fact]
        public void ACoinReviveWithTooFewCoinsOffersCoinsWhoseYesGoesToTheStoreAndNoRejects()
        {
            Game game = Playing(StartGame());
            DieFarAway(game);
            Assert.True(game.RunUntil(() => game.Contexts.meta.reviveState.current == ReviveState.ModalDisplayed, 180));
            game.Frames(40);
            Assert.True(Game.Press(GameObject.Find("PayButton").transform));
            game.Frames(1);
            float left = game.Contexts.meta.reviveCountdown.timeLeft;
            game.Frames(120);
            Assert.Equal(ReviveState.CountdownPaused, game.Contexts.meta.reviveState.current);
            // The paused countdown's time left does not move.
            Assert.Equal(left, game.Contexts.meta.reviveCountdown.timeLeft);

            string printed = TestGame.Printed(() =>
            {
                // Index 0 is the offer's "Yes".
                Assert.True(Game.Press(game.Modal.buttonsPanel.GetComponentsInChildren<Button>()[0]));
                game.Frames(2);
            });
            // The cast throws unless the coin pack is priced in an in-app currency.
            string productId = ((InAppCurrency)game.Data.coinPack.price.currency).definition.productId;
            Assert.Contains("[InAppStore] purchase " + productId, printed);
            // The purchase goes unpaid, so the revive modal and its countdown come back.
            Assert.Equal(ReviveState.ModalDisplayed, game.Contexts.meta.reviveState.current);

            Assert.True(Game.Press(GameObject.Find("PayButton").transform));
            game.Frames(1);
            // Index 1 is "No".
            Assert.True(Game.Press(game.Modal.buttonsPanel.GetComponentsInChildren<Button>()[1]));
            Assert.Equal(ReviveState.Rejected, game.Contexts.meta.reviveState.current);
            Assert.True(game.RunUntil(() => game.State == GameState.GameOver, 120));
        }

        // Past the revive distance (x + z over the config's 10) when the player dies.
        private static void DieFarAway(Game game)
        {
            // 6 + 6 = 12, which is over the config's 10.
            game.Contexts.core.playerEntity.ReplacePosition(new Vector3(6f, 0f, 6f));
            Die(game, 3);
        }
    }
}
