/*
 * Adds a rate-us panel to the game-over window's panel flow and plays two runs: one without coins
 * and one that collects the configured minimum. It reads the printed native popup lines after
 * each, and the rating then has to survive Game.Start.
 */
using UnityEngine;
using Xunit;
using Zalvevex.GameOverWindow;
using Zalvevex.Host;
using Zalvevex.Inventory.Currency;

namespace Zalvevex.Tests.Platform
{
    public class RateUsTests
    {
        // Job 44
        [Fact]
        public void ThePromptShowsOnlyAfterAGoodRunAndTheRatingIsKeptOverARestart()
        {
            using var printed = new Printed();
            Game game = Scene.Returning();
            // Lowered so the returning player's meta level cannot be what keeps the prompt away.
            game.Data.rateUsConfig.minMetaLevel = 1;
            GameObject window = GameObject.Find("GameOver");
            var flow = window.GetComponent<GameOverWindowBehaviour>();
            var rateUs = GameData.Child(window, "RateUs", typeof(RectTransform), typeof(RateUsPanelBehaviour)).GetComponent<RateUsPanelBehaviour>();
            game.Container.Inject(rateUs);
            flow.panelsFlow.Add(rateUs);
            rateUs.InjectGameOverWindow(flow);
            rateUs.GetComponent<CanvasGroup>().alpha = 0f;

            Scene.Run(game);
            Assert.True(game.RunUntil(() => game.State == GameState.MainMenu, 10));
            // The first run collected no coins, so no prompt is expected.
            Assert.Empty(printed.Lines("[NativePopup] rate us"));

            Scene.Run(game, () => game.Container.Resolve<CurrencyService>().AddCurrency(game.Data.rateUsConfig.minCoinsCollected));
            Assert.Single(printed.Lines("[NativePopup] rate us"));
            AndroidRateUsPopUp.Press(MessageState.RATED);
            Assert.True(game.RunUntil(() => game.State == GameState.MainMenu, 10));
            game.Frames(1);

            // A fresh start over the same data folder must read hasRatedUs back from what the
            // first game saved.
            game = Game.Start();
            Assert.True(game.Contexts.meta.hasRatedUs.value);
        }
    }
}
