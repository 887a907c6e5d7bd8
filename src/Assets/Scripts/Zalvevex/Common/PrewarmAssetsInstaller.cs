/*
 * Zenject installer asset that binds the assigned PrewarmMapConfig as a single instance, so
 * PrewarmAssetsSystem can receive it by injection.
 */
using UnityEngine;
using Zenject;

namespace Zalvevex.Common
{
    [CreateAssetMenu(menuName = "Config/Prewarm Assets Installer")]
    public class PrewarmAssetsInstaller : ScriptableObjectInstaller
    {
        public PrewarmMapConfig prewarmMapConfig;
        
        public override void InstallBindings()
        {
            Container.BindInstance(prewarmMapConfig).AsSingle();
        }
    }
}
