/*
 * Builds the game center installer from an achievement config and a leaderboard config, starts
 * GameCenterSystem on a Rig, then sets the meta level, gives a player entity a level and moves the
 * game state pair to Gameplay and GameOver before running one frame. The checks read what the Rig
 * captured from the console under each prefix, so they see the sign-in and every report made in
 * that frame.
 */
using UnityEngine;
using Xunit;
using Zalvevex.Common;
using Zalvevex.GameCenter;

namespace Zalvevex.Tests.Platform
{
    public class GameCenterTests
    {
        [Fact]
        public void SignsInAndReportsTheLevelAchievementAndTheScores()
        {
            using var rig = new Rig();
            var achievements = ScriptableObject.CreateInstance<AchievementConfig>();
            achievements.achievements.Add(new AchievementConfig.Definition { id = "Level 2", androidId = "ach_level_2" });
            var leaderboards = ScriptableObject.CreateInstance<LeaderboardConfig>();
            leaderboards.leaderboards.Add(new LeaderboardConfig.Definition { id = "Player Level", androidId = "lb_level" });
            leaderboards.leaderboards.Add(new LeaderboardConfig.Definition { id = "Highest Score", androidId = "lb_score" });
            var installer = ScriptableObject.CreateInstance<GameCenterInstaller>();
            installer.achievementConfig = achievements;
            installer.leaderboardConfig = leaderboards;
            rig.Install(installer).Start(new GameCenterSystem(rig.Contexts));

            // The meta level 2 is expected twice: as the "Level 2" achievement at 100 and as the
            // lb_level score. The player's level 7 feeds lb_score.
            rig.Contexts.meta.ReplaceMetaLevel(new SecureInt(2));
            var player = rig.Contexts.core.CreateEntity();
            player.isPlayer = true;
            player.AddLevel(new SecureInt(7));
            rig.Contexts.meta.ReplaceGameState(GameState.Gameplay, GameState.GameOver);
            rig.Frame();

            Assert.Contains("[GooglePlayGames] sign in", rig.Printed("[GooglePlayGames]"));
            Assert.Contains("[Social] report progress ach_level_2 100", rig.Printed("[Social]"));
            Assert.Contains("[Social] report score lb_level 2", rig.Printed("[Social]"));
            Assert.Contains("[Social] report score lb_score 7", rig.Printed("[Social]"));
            // Reports must carry the android ids, never the config ids.
            Assert.DoesNotContain(rig.Printed("[Social] report score"), line => line.Contains("Player Level") || line.Contains("Highest Score"));
        }
    }
}
