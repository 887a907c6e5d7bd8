/*
 * Checks how a run's experience flows from game over into the meta level. A hand-built experience
 * bar and label are activated on the game, a run is ended with known kills and a known bonus, and
 * the shown and saved values are read before and after a level-up request. Two smaller cases cover
 * levelling into the last configured level and a quest reward claimed at game over.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Zalvevex.Common;
using Zalvevex.Effect;
using Zalvevex.Experience;
using Zalvevex.Host;

namespace Zalvevex.Tests.Round
{
    public class ExperienceTests : RoundTestBase
    {
        // Job 27: game over adds the run's experience (kills plus the perk's bonus), the bar and label show it, the
        // player is flagged ready to level up, and the level-up request raises the meta level and keeps the rest.
        [Fact]
        public void GameOverAddsTheRunsExperienceAndTheLevelUpRequestRaisesTheMetaLevel()
        {
            Game game = StartGame();
            GameOverScene scene = game.GameOver;
            GameObject root = TestGame.Root("Experience");
            root.AddComponent<RectTransform>();
            var bar = root.AddComponent<ExperienceBar>();
            bar.fill = GameData.Child(root, "Fill", typeof(RectTransform), typeof(Image)).GetComponent<Image>();
            bar.shine = GameData.Child(root, "Shine", typeof(RectTransform), typeof(Image)).GetComponent<Image>();
            bar.barTransform = root.transform;
            // A short tween lets the 30 frames waited after game over and after the level-up cover
            // the bar's fill animation.
            bar.expGainedTweenDuration = 0.1f;
            GameData.Child(root, "Label", typeof(RectTransform), typeof(TextMeshProUGUI), typeof(ExperienceLabel));
            TestGame.Activate(game, root);
            Playing(game);
            var label = root.GetComponentInChildren<TextMeshProUGUI>();
            Assert.Equal("0/100", label.text);

            // With a 0.5 bonus and 80 kills the run earns 80 plus 40, which is why expGained reads
            // 120 with a bonus of 40 below.
            game.Container.Resolve<EffectService>().SendExpBonusRequest(0.5f);
            game.Contexts.core.playerEntity.ReplaceEnemiesKilledCount(80);
            game.Frames(1);
            Die(game, 5);
            Assert.True(game.RunUntil(() => game.State == GameState.GameOver, 120));
            game.Frames(30);

            Assert.Equal(120, game.Contexts.meta.roundEntity.expGained.value);
            Assert.Equal(40, game.Contexts.meta.roundEntity.expGained.bonusValue);
            Assert.Equal("80 EXP", scene.score.rawExpGained.text);
            Assert.Equal("+40 bonus EXP", scene.score.bonusExpGained.text);
            // The first level needs 100, so 120 overfills it: the label reads 120/100, the fill is
            // at least full, and the player is flagged ready to level up.
            Assert.Equal("120/100", label.text);
            Assert.True(bar.fill.fillAmount >= 1f);
            Assert.True(game.Contexts.meta.isPlayerReadyToLevelUp);
            Assert.Equal(120, game.Container.Resolve<IStorageService>().GetInt("tbs.meta.experience"));

            game.Contexts.requests.CreateEntity().isLevelUp = true;
            game.Frames(30);
            Assert.Equal(2, (int)game.Contexts.meta.metaLevel.value);
            Assert.Equal(1, game.Contexts.meta.metaLevelChanged.oldLevel);
            // The level-up spends the 100 that level 1 required, leaving 20 toward level 2's 200,
            // so the label reads 20/200 and the fill is 20 / 200 = 0.1.
            Assert.Equal(20, (int)game.Contexts.meta.experience.value);
            Assert.Equal("20/200", label.text);
            Assert.Equal(0.1f, bar.fill.fillAmount, 3);
        }

        // Levelling up into the last configured level leaves the player no longer flagged ready to level up.
        [Fact]
        public void LevellingUpIntoTheLastLevelClearsTheReadyFlag()
        {
            Game game = StartGame();
            // Level 3 with 300 experience is enough to be flagged ready. The level-up then lands
            // on the last index of the required-experience list, where the flag is cleared.
            game.Contexts.meta.ReplaceMetaLevel(new SecureInt(3));
            game.Contexts.meta.ReplaceExperience(new SecureInt(300));
            game.Frames(1);
            Assert.True(game.Contexts.meta.isPlayerReadyToLevelUp);

            game.Contexts.requests.CreateEntity().isLevelUp = true;
            game.Frames(2);
            Assert.Equal(game.Data.experienceConfig.expRequiredForLevels.Count - 1, (int)game.Contexts.meta.metaLevel.value);
            Assert.False(game.Contexts.meta.isPlayerReadyToLevelUp);
        }

        // A completed quest claimed on the game-over quests panel, the first one, adds its reward's experience too.
        [Fact]
        public void AQuestClaimedAtGameOverAddsItsRewardExperience()
        {
            Game game = StartGame();
            Playing(game);
            CompleteAQuest(game);
            game.Frames(1);
            Die(game, 2);
            Assert.True(game.RunUntil(() => game.State == GameState.GameOver, 120));
            // Sixty frames give the game-over flow time to reach the quests panel and claim the
            // quest. The total of 10 is then checked in memory, in the last change event and in
            // the save.
            game.Frames(60);
            Assert.Equal(10, (int)game.Contexts.meta.experience.value);
            Assert.Equal(10, game.Contexts.meta.experienceChanged.newValue);
            Assert.Equal(10, game.Container.Resolve<IStorageService>().GetInt("tbs.meta.experience"));
        }
    }
}
