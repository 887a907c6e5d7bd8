/*
 * Installer asset that binds its assigned ReviveConfig and a ReviveService into the Zenject
 * container, each as one shared instance.
 */
using Zalvevex.Inventory.PermanentItems;
using Zalvevex.Revive;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex
{
    [CreateAssetMenu(menuName = "Revive/Installer")]
    public class ReviveInstaller : ScriptableObjectInstaller
    {
        public ReviveConfig reviveConfig;

        public override void InstallBindings()
        {
            Container.BindInstance(reviveConfig).AsSingle();
            Container.Bind<ReviveService>().AsSingle();
        }
    }
}
