/*
 * Groups the game center systems: manager startup, achievement and leaderboard config
 * initialization, and the reactive level, achievement and game-over score reporters, added in that
 * order.
 */
namespace Zalvevex.GameCenter
{
	public class GameCenterSystem : InjectableFeature
	{
		public GameCenterSystem(Contexts contexts)
		{
			Add(new InitGameCenterSystem(contexts));
			Add(new InitAchiementsSystem(contexts));
			Add(new InitLeaderboardSystem(contexts));
			
			Add(new TestLevel2AchievementSystem(contexts));
			Add(new ReportPlayerLevelScoreSystem(contexts));
			Add(new ReportRoundScoreSystem(contexts));
		}
	}
}
