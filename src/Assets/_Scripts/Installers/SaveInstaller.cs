/*
 * Installer that binds one shared SaveService instance for injection.
 */
using UnityEngine;
using Zenject;

namespace Zalvevex
{
    public class SaveInstaller : Installer<SaveInstaller>
    {
        public override void InstallBindings()
        {
            Container.Bind<SaveService>().AsSingle();
        }
    }
}
