// Stand-in for UnityEngine.Social: the signed-in user, achievements and scores; reports are accepted and printed.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
    }

    public interface IAchievement
    {
        /// <summary>
        /// Only the id is declared; Unity's IAchievement also carries percentCompleted, completed,
        /// hidden and lastReportedDate.
        /// </summary>
        string id { get; }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        private class LocalUser : ILocalUser
        {
            public bool authenticated { get; set; }
        }

        private class Achievement : IAchievement
        {
            public string id { get; set; }
        }

        private static readonly LocalUser _localUser = new LocalUser();
        private static readonly Dictionary<string, double> _progress = new Dictionary<string, double>();

        public static ILocalUser localUser => _localUser;

        internal static void SignIn()
        {
            _localUser.authenticated = true;
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Console.WriteLine("[Social] report progress " + achievementID + " " + progress);
            _progress[achievementID] = progress;
            callback?.Invoke(true);
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Console.WriteLine("[Social] report score " + board + " " + score);
            callback?.Invoke(true);
        }

        public static void LoadAchievements(Action<IAchievement[]> callback)
        {
            // Lists only ids reported through ReportProgress since start-up, and the recorded
            // progress is not handed back.
            callback?.Invoke(_progress.Keys.Select(id => (IAchievement)new Achievement { id = id }).ToArray());
        }

        public static void ShowAchievementsUI()
        {
            Console.WriteLine("[Social] show achievements");
        }

        public static void ShowLeaderboardUI()
        {
            Console.WriteLine("[Social] show leaderboards");
        }
    }
}
