/*
 * Binds one ComponentCache shared across the container's injections.
 */
using Zenject;

namespace Zalvevex.Common
{
    public class ComponentCacheInstaller : Installer<ComponentCacheInstaller>
    {
        public override void InstallBindings()
        {
            Container.Bind<ComponentCache>().AsSingle();
        }
    }
}
