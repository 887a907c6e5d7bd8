/*
 * Binds the ad services. The AdProvider is an existing component found in the scene hierarchy. The
 * flow controller, ad service and config are single shared instances.
 */
namespace Zalvevex.Ads {
    using Common;
    using UnityEngine;
    using Zenject;

    [CreateAssetMenu(menuName = "Config/Ads Installer")]
    public class AdsInstaller : ScriptableObjectInstaller {
        public AdConfig adConfig;

        public override void InstallBindings() {
            Container.Bind<AdProvider>().To<AppodealProvider>().FromComponentInHierarchy().AsSingle();
            Container.Bind<IAdService>().To<AdService>().AsSingle();
            Container.Bind<IAdFlowController>().To<AdFlowController>().AsSingle();
            Container.BindInstance(adConfig);
        }
    }
}
