using System.Collections.Generic;
using UnityEngine.UI;
using Xunit;
using Zalvevex.Common;
using Zalvevex.Common.GUI;
using Zalvevex.GameOverWindow;
using Zalvevex.Host;
using Zalvevex.Inventory.Currency;

namespace Zalvevex.Tests.Round
{
    public class GameOverWindowTests : RoundTestBase
    {
        // Job 26: the game-over panels run in order (no quest completed: score, its new record highlighted, with quest, coins and gacha cards, the coins doubled for an
        // ad; level-up; rate-us), each closing into the next, and the last one leads back to the menu.
        [Fact]
        public void TheGameOverPanelsRunInOrderAndLeadBackToTheMenu()
        {
            Game game = StartGame();
            GameOverScene scene = game.GameOver;
            var opened = new List<string>();
            // The listeners are added before the run, so every panel opening is recorded in its
            // order.
            foreach (GameOverPanelBehaviour panel in scene.root.GetComponent<GameOverWindowBehaviour>().panelsFlow)
            {
                panel.GetComponent<Window>().Opened.Add(() => opened.Add(panel.name));
            }
            Playing(game);
            // Coins added during the run count as collected, hence "Coins collected: 120".
            game.Container.Resolve<CurrencyService>().AddCurrency(120);
            game.Contexts.core.playerEntity.ReplaceEnemiesKilledCount(100);
            game.Frames(1);
            Die(game, 7);
            Assert.True(game.RunUntil(() => opened.Count > 0, 120));
            game.Frames(180);

            Assert.Equal("Score: 7", scene.score.score.text);
            Assert.Equal("Best: 7", scene.score.highScore.text);
            // The record highlight is seen as a scale change on the label's parent.
            Assert.True(game.RunUntil(() => scene.score.highScore.transform.parent.localScale != UnityEngine.Vector3.one, 60));
            Assert.True(scene.notifications.panelsContainer.GetChild(0).gameObject.activeSelf);
            Assert.Equal("Coins collected: 120", scene.coins.coinsText.text);
            Assert.True(scene.gacha.gameObject.activeSelf);
            Assert.False(scene.freeCoins.gameObject.activeSelf);
            Assert.True(Game.Press(scene.coins.doubleCoinsButton));
            game.Frames(1);
            // The ad doubles the 120 collected: 120 + 120 = 240.
            Assert.Equal(240, (int)game.Contexts.meta.currency.value);

            Assert.True(Game.Press(scene.notifications.continueButton));
            game.Frames(180);
            // 100 kills reach level 1's 100 experience, so the level-up panel shows level 2.
            Assert.Equal(2, (int)game.Contexts.meta.metaLevel.value);
            Assert.Equal("2", scene.levelUp.levelLabel.text);
            Assert.True(Game.Press(scene.levelUp.continueButton));
            game.Frames(1);
            // "Remind" closes the rate-us popup, and the flow goes on to the menu.
            AndroidRateUsPopUp.Press(MessageState.REMIND);
            Assert.True(game.RunUntil(() => game.State == GameState.MainMenu, 60));

            // No quest was completed, so the quests panel never opens.
            Assert.Equal(new[] { "Notifications", "LevelUp", "RateUs" }, opened);
        }

        // Job 26: with a completed quest the quests panel comes first; its ad doubles the rewards, the run's coins with
        // them, and the score panel's coins card then offers no second doubling.
        [Fact]
        public void AfterTheQuestsPanelsAdTheRunsCoinsAreNotDoubledAgain()
        {
            Game game = StartGame();
            GameOverScene scene = game.GameOver;
            Playing(game);
            CompleteAQuest(game);
            game.Container.Resolve<CurrencyService>().AddCurrency(120);
            game.Frames(1);
            Die(game, 2);
            Button doubleRewards = scene.quests.doubleRewardsButton.doubleRewardsButton;
            Assert.True(game.RunUntil(() => Game.IsShown(doubleRewards), 240));
            int coins = (int)game.Contexts.meta.currency.value;
            Assert.True(Game.Press(doubleRewards));
            game.Frames(1);
            int doubled = (int)game.Contexts.meta.currency.value;
            // At least the 120 collected are added, since the quest rewards are doubled with them.
            Assert.True(doubled >= coins + 120);

            Assert.True(Game.Press(scene.quests.continueButton));
            Assert.True(game.RunUntil(() => Game.IsShown(scene.notifications.continueButton), 240));
            // After the quests panel's ad, the coins card must not offer a second doubling.
            Assert.False(Game.IsShown(scene.coins.doubleCoinsButton));
            Assert.Equal(doubled, (int)game.Contexts.meta.currency.value);
        }
    }
}
