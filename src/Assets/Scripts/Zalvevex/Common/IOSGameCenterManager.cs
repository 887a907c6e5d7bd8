/*
 * iOS game-center backend that reads sign-in state, opens the native achievement and leaderboard
 * UIs and reports scores through Unity's Social API. Injection runs Initialize and then
 * Authenticate. The windows open only for a signed-in user; otherwise the call does nothing.
 */
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using ZalvevexGameCenter = Zalvevex.GameCenter.GameCenterManager;

// ReSharper disable once CheckNamespace

namespace Zalvevex.Common
{
	public class IOSGameCenterManager : ZalvevexGameCenter
	{
		[Zenject.Inject]
		void Inject()
		{
			Initialize();
			Authenticate();
		}
		public override void CompleteAchievement(string achievementId)
		{
		}

		public override void Authenticate()
		{
		}

		private void ProcessAuthentication(bool success)
		{
			if (success)
			{
				OnAuthenticationSucceed();
			}
			else
			{

			}
		}

		public override bool IsUserAuthenticated()
		{
			return Social.localUser.authenticated;
		}

		public override void ShowAchievementsWindow()
		{
			if (IsUserAuthenticated())
				Social.ShowAchievementsUI();
		}

		public override void ShowLeaderboardWindow()
		{
			if (IsUserAuthenticated())
				Social.ShowLeaderboardUI();
		}

		public void GetAllAchievements(Action<IAchievement[]> callback)
		{
			Social.LoadAchievements(callback);
		}

		public override void ResetAchievements()
		{
		}

		/// <summary>
		/// Also runs the leaderboard sync, so SyncAchievements alone covers both.
		/// </summary>
		public override void SyncAchievements()
		{
			DefaultAchievementSync();
			DefaultLeaderboardsSync();
		}

		public override void SyncLeaderBoards()
		{
			DefaultLeaderboardsSync();
		}


		public override void ReportScore(long score, string scoreId)
		{
			Social.ReportScore(score, scoreId, (success) =>
			{

			});
		}

	}
}
