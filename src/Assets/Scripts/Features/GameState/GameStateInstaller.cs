/*
 * Registers GameStateService and FirstRunService as single shared instances; NonLazy creates them
 * at install time rather than on first injection.
 */
using Entitas;
using Zalvevex.Common;
using UnityEngine;
using Zenject;
using ILogger = UnityEngine.ILogger;

namespace Zalvevex
{
    public class GameStateInstaller : Installer<GameStateInstaller>
    {
        public override void InstallBindings()
        {
            Container.Bind<GameStateService>().AsSingle().NonLazy();
            Container.Bind<FirstRunService>().AsSingle().NonLazy();
        }
    }
}
