/*
 * Runs an Entitas initialize system that calls Initialize on the injected GameCenterManager before
 * Authenticate. Any platform setup in an overriding Initialize therefore happens before sign-in is
 * attempted.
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

	public class InitGameCenterSystem : IInitializeSystem
	{
		[Inject] private readonly GameCenterManager _gameCenterManager;

		public InitGameCenterSystem(Contexts contexts)
		{
			
		}

		public void Initialize()
		{
			_gameCenterManager.Initialize();
			_gameCenterManager.Authenticate();
		}
	}
}
