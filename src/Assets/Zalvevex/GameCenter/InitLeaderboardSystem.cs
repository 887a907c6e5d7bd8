/*
 * Runs an Entitas initialize system that calls Init on the Zenject-injected LeaderboardConfig when
 * its feature initializes.
 */
using Zalvevex;
using Zalvevex.Common;
using Zalvevex.Gacha;
using Zenject;

namespace Zalvevex.GameCenter
{
	using Entitas;

	public class InitLeaderboardSystem : IInitializeSystem
	{
		[Inject] private readonly LeaderboardConfig _leaderboardConfig;

		public InitLeaderboardSystem(Contexts contexts)
		{
			
		}

		public void Initialize()
		{
			_leaderboardConfig.Init();
		}
	}
}
