/*
 * Runs an Entitas initialize system that calls Init on the Zenject-injected AchievementConfig when
 * its feature initializes.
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

	public class InitAchiementsSystem : IInitializeSystem
	{
		[Inject] private readonly AchievementConfig _achievementConfig;

		public InitAchiementsSystem(Contexts contexts)
		{
			
		}

		public void Initialize()
		{
			// The config field is filled by Zenject, so injection must happen before Initialize
			// runs.
			_achievementConfig.Init();
		}
		
	}
}
