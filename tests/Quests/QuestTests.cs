/*
 * Runs quest scenarios on a game past training: granting and a restart, a saved quest dropped from
 * the config, and progress during a run with the claim at game over. Restarts go through
 * Game.Start over the same storage. Several checks compare sorted snapshots taken before the
 * restart, so grant order does not matter. The first test runs with the process time zone moved
 * off UTC and restores it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Zalvevex.Common;
using Zalvevex.Host;
using Zalvevex.Quests;

namespace Zalvevex.Tests.Quests
{
    public class QuestTests
    {
        // Job 28: after training the starting quest comes first and the next one an interval after it (extra quests for
        // an ad come at once); the quests, their claim times and that date come back after a restart (in a time zone
        // away from UTC), and tiers rise and are saved.
        [Fact]
        public void QuestsAreGrantedAfterTrainingStartingQuestFirstComeBackAfterARestartAndKeepTheirTiers()
        {
            string zone = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", "America/New_York");
            // TimeZoneInfo caches the local zone, so the cache is cleared for TZ to take effect
            // here and again after restoring it.
            TimeZoneInfo.ClearCachedData();
            try
            {
                Restarted();
            }
            finally
            {
                // A null value removes the variable again when it was not set before.
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
            }
        }

        private static void Restarted()
        {
            Game game = QuestsGame.AfterTraining();
            var meta = game.Contexts.meta;
            Assert.Equal(GameState.MainMenu, game.State);
            Assert.True(game.RunUntil(() => QuestsGame.Quests(game).Length == 1, 60));
            Assert.Equal(1, meta.startingQuestsProgress.value);
            Assert.True(meta.hasFinishedStartingQuests.value);
            MetaEntity starting = QuestsGame.Quest(game, game.Data.distanceQuest);
            Assert.Equal(0, starting.progress.value);
            // For example, a claim at 12:00:00 with an interval of 3600 gives 13:00:00 as the next
            // date.
            DateTime next = starting.claimedTime.value.AddSeconds(game.Data.questsConfig.claimQuestInterval);
            Assert.Equal(next, meta.nextQuestAvailableDate.value);
            // Sixty more frames must not grant a second quest before that date.
            game.Frames(60);
            Assert.Single(QuestsGame.Quests(game));

            // Forcing two more quests gives three with different assets, and these forced grants
            // leave the next date untouched.
            QuestsGame.ForceQuests(game, 2);
            Assert.Equal(3, QuestsGame.Quests(game).Select(q => q.questAsset.asset).Distinct().Count());
            Assert.Equal(next, meta.nextQuestAvailableDate.value);
            var granted = QuestsGame.Quests(game).Select(q => q.questAsset.asset.name + q.questGoal.value).OrderBy(s => s).ToArray();
            // Sorted so that only the sets, not their order, are compared after the restart.
            var claimed = QuestsGame.Quests(game).Select(q => q.claimedTime.value).OrderBy(t => t).ToArray();

            game.Play();
            game.Frames(5);
            game = Game.Start();
            game.Frames(5);
            Assert.Equal(granted, QuestsGame.Quests(game).Select(q => q.questAsset.asset.name + q.questGoal.value).OrderBy(s => s).ToArray());
            Assert.Equal(claimed, QuestsGame.Quests(game).Select(q => q.claimedTime.value).OrderBy(t => t).ToArray());
            Assert.Equal(1, game.Contexts.meta.startingQuestsProgress.value);
            // After loading, the next date is rebuilt from the latest claim time plus the
            // interval.
            Assert.Equal(QuestsGame.Quests(game).Max(q => q.claimedTime.value).AddSeconds(game.Data.questsConfig.claimQuestInterval),
                game.Contexts.meta.nextQuestAvailableDate.value);

            // Tier entities carry QuestTier without Quest, and there is one per quest in the
            // config.
            var tiers = game.Contexts.meta.GetGroup(MetaMatcher.AllOf(MetaMatcher.QuestTier).NoneOf(MetaMatcher.Quest));
            Assert.Equal(game.Data.questsConfig.quests.Count, tiers.count);
            var distance = game.Data.distanceQuest;
            // A second tier with a fixed goal of 10 is appended, so claiming the quest's reward
            // has a tier to move up to.
            distance.tierSettings = new[] { distance.tierSettings[0], new QuestTierSettings { questId = 1, reward = new QuestReward(), minGoal = 10, maxGoal = 10 } };
            QuestsGame.Quest(game, distance).flagClaimQuestReward = true;
            game.Frames(3);
            Assert.Equal(1, tiers.GetEntities().Single(t => t.questAsset.asset == distance).questTier.value);
            // The tier is saved as JSON keyed by the quest asset name.
            Assert.Contains("{\"questAssetName\":\"PassDistance\",\"tier\":1}", game.Container.Resolve<IStorageService>().GetString("tbs.meta.playerQuestsTiers"));
        }

        // A saved quest whose asset the config no longer holds is skipped at the next start; the quests saved after it come back.
        [Fact]
        public void ASavedQuestMissingFromTheConfigIsSkippedAndTheOthersComeBack()
        {
            Game game = QuestsGame.AfterTraining();
            Assert.True(game.RunUntil(() => QuestsGame.Quests(game).Length == 1, 60));
            QuestsGame.ForceQuests(game, 2);
            game.Play();
            game.Frames(5);
            // The saved list holds the granted quest and the two forced ones.
            string[] saved = UnityEngine.JsonUtility.FromJson<QuestSaveDataContainer>(game.Container.Resolve<IStorageService>()
                .GetString("tbs.meta.activeQuests")).savedQuests.Select(q => q.questAssetName).ToArray();
            Assert.Equal(3, saved.Length);

            // The callback edits the data before the game starts, so the first saved quest's asset
            // is gone when the saved list is loaded.
            game = Game.Start(data => data.questsConfig.quests.RemoveAll(q => q.name == saved[0]));
            game.Frames(5);
            Assert.Equal(saved.Skip(1).OrderBy(n => n), QuestsGame.Quests(game).Select(q => q.questAsset.asset.name).OrderBy(n => n));
        }

        // Jobs 26 and 29: a quest completed in a run is claimed by the game-over window's quest panel, and paid and saved.
        [Fact]
        public void PlayAdvancesQuestsWhichAreClaimedAtGameOverAndOneRunQuestsReset()
        {
            // The config holds only these three, so the granted quest plus two forced ones cover
            // all three.
            Game game = QuestsGame.AfterTraining(data => data.questsConfig.quests = new List<Quest> { data.distanceQuest, data.coinsQuest, data.killQuest });
            // Made a one-run quest so its progress is expected to reset when the run ends.
            game.Data.coinsQuest.tierSettings[0].isOneRunQuest = true;
            game.Frames(5);
            QuestsGame.ForceQuests(game, 2);
            var distance = QuestsGame.Quest(game, game.Data.distanceQuest);
            var coins = QuestsGame.Quest(game, game.Data.coinsQuest);
            var kills = QuestsGame.Quest(game, game.Data.killQuest);

            Assert.True(game.Play());
            Assert.True(game.RunUntil(() => game.State == GameState.Gameplay, 60));
            int walked = distance.progress.value;
            // Waits up to 600 frames for two more units of distance.
            Assert.True(game.RunUntil(() => distance.progress.value >= walked + 2, 600));
            QuestsGame.TouchCoin(game);
            QuestsGame.BeatEnemy(game);
            game.Frames(3);
            Assert.Equal(1, coins.progress.value);
            Assert.Equal(1, kills.progress.value);

            // Beats enemies two frames apart until the kill quest reaches its goal.
            while (kills.progress.value < kills.questGoal.value)
            {
                QuestsGame.BeatEnemy(game);
                game.Frames(2);
            }
            Assert.True(kills.flagCompleteQuest);
            // The gold is read before the claim, so the check below sees only the reward.
            int gold = game.Contexts.meta.currency.value;

            QuestsGame.KillPlayer(game);
            Assert.True(game.RunUntil(() => game.State == GameState.GameOver, 600));
            Assert.True(game.ContinueToMenu());
            game.Frames(2);
            // For example, 40 gold and a reward of 25 must leave 65 both in the meta currency and
            // in storage.
            int paid = gold + game.Data.killQuest.tierSettings[0].reward.gold;
            Assert.Equal(paid, game.Contexts.meta.currency.value);
            Assert.DoesNotContain(kills, QuestsGame.Quests(game));
            Assert.Equal(paid, new StorageService().GetInt("tbs.meta.currency"));
            Assert.Equal(0, coins.progress.value);
            Assert.True(distance.progress.value >= walked + 2);
        }
    }
}
