/*
 * Registers storage and localization as container-created singletons, and binds the application
 * event service to its existing static instance instead of a new one.
 */
using Zenject;

namespace Zalvevex.Common
{
    // The persistent services, installed by StorageScriptableInstaller.
    public class StorageInstaller : Installer<StorageInstaller>
    {
        public override void InstallBindings()
        {
            Container.Bind<IStorageService>().To<StorageService>().AsSingle();
            Container.Bind<LocalizationService>().AsSingle();
            Container.BindInstance<IApplicationEventService>(ApplicationEventService.Instance);
        }
    }
}
