/*
 * Provides the base for platform social managers. Each achievement completion and score report is
 * first saved in local storage and sent to the platform only if the user is authenticated.
 * Subclasses supply the platform calls, and when a subclass calls OnAuthenticationSucceed, the
 * Sync methods can replay the stored records so progress made while signed out is pushed later.
 * Game IDs are mapped to platform IDs through the configs.
 */
using UnityEngine.SocialPlatforms;
using Zalvevex.Common;
using UnityEngine;
using UnityEngine.Serialization;
using Zenject;

namespace Zalvevex.GameCenter
{
	public abstract class GameCenterManager : ISocialManager
	{
		/// <summary>
		/// Storage keys are these prefixes plus the game-side ID, for example "tbs.ach." + "Level
		/// 2".
		/// </summary>
		protected const string ACHIEVEMENT_STORE_KEY = "tbs.ach.";
		protected const string LEADERBOARD_STORE_KEY = "tbs.leaderboard.";

		[Inject] protected readonly AchievementConfig _achievementConfig;
		[Inject] protected readonly LeaderboardConfig _leaderboardConfig;
		[Inject] private IStorageService _storage;

		
		public virtual void Initialize()
		{
		}
		
		
		public abstract void CompleteAchievement(string achievementId);


		public abstract void ReportScore(long score, string scoreId);


		public void RequestCompleteAchievement(string achievementId)
		{
			string platformAchievementId = _achievementConfig.GetPlatformDependentId(achievementId);

			// An achievement with no platform ID is neither stored nor reported.
			if (string.IsNullOrEmpty(platformAchievementId))
				return;

			// The flag is saved before the authentication check, so DefaultAchievementSync can
			// still report the achievement after a later sign-in.
			_storage.SetBool(ACHIEVEMENT_STORE_KEY + achievementId, true);

			if (!IsUserAuthenticated())
				return;

			CompleteAchievement(platformAchievementId);
		}

		public void RequestResetAchievements()
		{
			ResetAchievements();

			foreach (var achievement in _achievementConfig.achievements)
			{
				_storage.SetBool(ACHIEVEMENT_STORE_KEY + achievement.id, false);
			}
		}

		public void RequestReportScore(long score, string scoreId)
		{
			// The score is stored before any authentication check, and the latest value replaces
			// whatever was stored under this ID.
			_storage.SetLong(LEADERBOARD_STORE_KEY + scoreId, score);

			if (IsUserAuthenticated())
			{
				var platformSocreId = _leaderboardConfig.GetPlatformDependentId(scoreId);

				ReportScore(score, platformSocreId);
			}
		}

		public abstract void Authenticate();


		public abstract bool IsUserAuthenticated();


		public abstract void ShowAchievementsWindow();

		public abstract void ShowLeaderboardWindow();

		public abstract void ResetAchievements();

		public abstract void SyncAchievements();

		public void DefaultAchievementSync()
		{
			var reportedAchievements = new System.Collections.Generic.List<IAchievement>();

			// Once the platform returns its completed achievements, only achievements marked
			// complete locally but missing from that list are reported. Achievements without a
			// platform ID are skipped.
			Social.LoadAchievements(achievements =>
			{
				reportedAchievements.AddRange(achievements);

				foreach (var achievement in _achievementConfig.achievements)
				{
					var platformId = _achievementConfig.GetPlatformDependentId(achievement.id);

					if (string.IsNullOrEmpty(platformId))
						continue;

					if (_storage.GetBool(ACHIEVEMENT_STORE_KEY + achievement.id))
					{
						IAchievement completed =
							reportedAchievements.Find(obj => obj.id == platformId);

						if (completed == null)
							CompleteAchievement(platformId);
					}
				}
			});
		}

		public abstract void SyncLeaderBoards();

		public void DefaultLeaderboardsSync()
		{
			foreach (var def in _leaderboardConfig.leaderboards)
			{
				// Each configured leaderboard is re-sent with its stored score, whether or not
				// that score was already reported.
				ReportScore(_storage.GetLong(LEADERBOARD_STORE_KEY + def.id), _leaderboardConfig.GetPlatformDependentId(def.id));
			}
		}

		/// <summary>
		/// Subclasses call this after a successful sign-in to push stored achievements first and
		/// then stored scores.
		/// </summary>
		protected void OnAuthenticationSucceed()
		{
			SyncAchievements();
			SyncLeaderBoards();
		}
	}
}
