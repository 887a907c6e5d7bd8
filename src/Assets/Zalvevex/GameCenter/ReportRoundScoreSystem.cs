/*
 * Runs on entry to the GameOver state and reports the player entity's level value as the "Highest
 * Score" leaderboard score. The _contexts field it reads comes from EnterGameStateSystem.
 */
using Code.Game_Center;
using Zalvevex;
using Zalvevex.Common;
using Zalvevex.Gacha;
using Zenject;

namespace Zalvevex.GameCenter
{
	using Entitas;
	using UnityEngine.SocialPlatforms;
	
	public class ReportRoundScoreSystem : EnterGameStateSystem
	{
		[Inject] private readonly GameCenterManager _gameCenterManager;

		public ReportRoundScoreSystem(Contexts contexts) : base(contexts, GameState.GameOver)
		{
		}

		protected override void OnEnter(GameState previous)
		{
			_gameCenterManager.RequestReportScore(_contexts.core.playerEntity.level.value, "Highest Score");
		}
	}
}
