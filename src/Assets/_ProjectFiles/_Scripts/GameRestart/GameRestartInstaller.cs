/*
 * Zenject installer that binds GameRestartService as one shared instance for this container.
 */
using Zenject;

namespace Zalvevex
{
    public class GameRestartInstaller : Installer<GameRestartInstaller>
    {
        public override void InstallBindings()
        {
            Container.Bind<GameRestartService>().AsSingle();
        }
    }
}
