/*
 * Scriptable installer asset, created from the Config menu, that only hands its container to
 * StorageInstaller.
 */
using Zalvevex.Common;
using UnityEngine;
using Zenject;

namespace Zalvevex
{
    [CreateAssetMenu(menuName = "Config/Storage Installer")]
    public class StorageScriptableInstaller : ScriptableObjectInstaller
    {
        public override void InstallBindings()
        {
            StorageInstaller.Install(Container);
        }
    }
}
