/*
 * Binds the in-app config asset, one UnityInAppProvider created eagerly at install time, and one
 * shared InAppService.
 */
using UnityEngine;
using Zenject;

namespace Zalvevex.Common {
     [CreateAssetMenu(menuName = "Config/In App Installer")]
    public class InAppInstaller : ScriptableObjectInstaller {
        public InAppConfig config;

        public override void InstallBindings() {
            Container.BindInstance(config);

            Container.Bind<IInAppProvider>().To<UnityInAppProvider>().AsSingle().NonLazy();
            Container.Bind<InAppService>().AsSingle();
        }
    }
}
