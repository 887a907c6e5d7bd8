/*
 * Installer asset that binds the player config instance and one shared PlayerService for injection
 * into the player systems.
 */
using Zenject;
using UnityEngine;

namespace Zalvevex
{
    [CreateAssetMenu(menuName = "Player/Installer")]
    public class PlayerInstaller : ScriptableObjectInstaller
    {
        public PlayerConfig playerConfig;

        public override void InstallBindings()
        {
            Container.BindInstance(playerConfig).AsSingle();
            Container.Bind<PlayerService>().AsSingle();
        }
    }
}
