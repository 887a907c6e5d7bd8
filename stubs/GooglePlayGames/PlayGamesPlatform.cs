// Stand-in for Google Play Games: sign-in succeeds and marks Social.localUser as authenticated.
using System;
using GooglePlayGames.BasicApi;
using UnityEngine;

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public Builder EnableSavedGames()
            {
                return this;
            }

            public PlayGamesClientConfiguration Build()
            {
                return new PlayGamesClientConfiguration();
            }
        }
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static bool DebugLogEnabled { get; set; }

        public static PlayGamesPlatform Instance { get; private set; }

        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            Instance = new PlayGamesPlatform();
        }

        public static void Activate()
        {
            Instance ??= new PlayGamesPlatform();
        }

        public void Authenticate(Action<bool> callback, bool silent)
        {
            Console.WriteLine("[GooglePlayGames] sign in");
            Social.SignIn();
            // The silent flag is ignored and success is always reported; the real platform can
            // report false when sign-in fails.
            callback?.Invoke(true);
        }
    }
}
