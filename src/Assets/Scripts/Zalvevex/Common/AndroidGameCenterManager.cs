/*
 * Google Play Games backend for the game-center abstraction. Injection configures the platform
 * once and starts sign-in, and the other methods report progress and scores and open the native
 * UIs through Unity's Social API. Sign-in results go through ProcessAuthentication to the base
 * class and to the static events.
 */
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using ZalvevexGameCenter = Zalvevex.GameCenter.GameCenterManager;
using Zenject;

namespace Zalvevex.Common
{
	public class AndroidGameCenterManager : ZalvevexGameCenter
	{
		/// <summary>
		/// Starting with empty handlers lets the events be invoked without a null check even when
		/// nobody has subscribed.
		/// </summary>
		public static event System.Action OnAuthenticated = () => { };
		public static event System.Action OnAuthFailed = () => { };

		private bool initialized;

		/// <summary>
		/// Initialize must come before Authenticate, because sign-in goes through the
		/// PlayGamesPlatform instance that Initialize configures and activates.
		/// </summary>
		[Inject]
		void Inject()
		{
			Initialize();
			Authenticate();
		}

		public override void CompleteAchievement(string achievementId)
		{
			Social.ReportProgress(achievementId, 100, (success) =>
			{

			});
		}

		public override void Authenticate()
		{
			PlayGamesPlatform.Instance.Authenticate(ProcessAuthentication, false);
		}

		private void ProcessAuthentication(bool success)
		{
			if (success)
			{
				OnAuthenticationSucceed();

				OnAuthenticated();
			}
			else
			{
				OnAuthFailed();
			}
		}

		public override bool IsUserAuthenticated()
		{
			return Social.localUser.authenticated;
		}

		public override void ShowAchievementsWindow()
		{
			// When the user is not signed in, this starts sign-in instead of opening the
			// achievements UI.
			if (!IsUserAuthenticated())
				Authenticate();
			else
				Social.ShowAchievementsUI();
		}

		public override void ShowLeaderboardWindow()
		{
			if (!IsUserAuthenticated())
				Authenticate();
			else
				Social.ShowLeaderboardUI();
		}

		private void ProcessLoadedAchievements(IAchievement[] achievements)
		{
			Social.ShowAchievementsUI();
		}

		public override void ReportScore(long score, string scoreId)
		{
			Social.ReportScore(score, scoreId, (success) =>
			{

			});
		}

		public void GetAllAchievements(System.Action<IAchievement[]> callback)
		{
			Social.LoadAchievements(callback);
		}

		public override void ResetAchievements()
		{
			// Resets progress by reporting 0 for every configured achievement, each translated to
			// its platform ID through the config.
			foreach (var achDef in _achievementConfig.achievements)
			{
				var platformId = _achievementConfig.GetPlatformDependentId(achDef.id);
				Social.ReportProgress(platformId, 0, (success) =>
				{

				});
			}
		}

		public override void Initialize()
		{
			// Repeat calls return early, so the platform is configured and activated at most once.
			if (initialized)
			{
				return;
			}
			
			PlayGamesPlatform.DebugLogEnabled = Debug.isDebugBuild;

			// Enable saved game
			PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder()
				.EnableSavedGames()
				.Build();

			PlayGamesPlatform.InitializeInstance(config);

			PlayGamesPlatform.Activate();

			initialized = true;
		}

		public override void SyncAchievements()
		{
			DefaultAchievementSync();
		}

		public override void SyncLeaderBoards()
		{
			DefaultLeaderboardsSync();
		}
	}
}
