/*
 * Provides a Zenject ScriptableObject installer, creatable from the asset menu. It binds the
 * achievement and leaderboard config assets as singletons and maps GameCenterManager to a single
 * AndroidGameCenterManager instance.
 */
using Zalvevex.Common;
using UnityEngine;
using Zenject;

namespace Zalvevex.GameCenter
{
	[CreateAssetMenu(menuName = "Game Center/Game Center Installer")]
	public class GameCenterInstaller : ScriptableObjectInstaller
	{
		public AchievementConfig achievementConfig;
		public LeaderboardConfig leaderboardConfig;

		public override void InstallBindings()
		{
			Container.BindInstance(achievementConfig).AsSingle();
			Container.BindInstance(leaderboardConfig).AsSingle();
			Container.Bind<GameCenterManager>().To<AndroidGameCenterManager>().AsSingle();
		}
	}
}
