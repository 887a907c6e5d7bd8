/*
 * Game-center backend that does nothing. Every call is a no-op, and IsUserAuthenticated always
 * returns true, so callers that check sign-in go straight on.
 */
using System;
using ZalvevexGameCenter = Zalvevex.GameCenter.GameCenterManager;

namespace Zalvevex.Common
{
	public class LoggerGameCenterManager : ZalvevexGameCenter
	{
		public override void CompleteAchievement(string achievementId)
		{
		}

		public override void Authenticate()
		{
		}

		public override bool IsUserAuthenticated()
		{
			return true;
		}

		public override void ShowAchievementsWindow()
		{
		}

		public override void ShowLeaderboardWindow()
		{
		}

		public override void ReportScore(Int64 score, String scoreId)
		{
		}

		public override void ResetAchievements()
		{
		}

		public override void SyncAchievements()
		{
		}

		public override void SyncLeaderBoards()
		{
		}
	}
}
