/*
 * Scriptable installer asset for non-persistent gameplay bindings. It binds the shared Contexts
 * instance and then runs each feature installer against the same container.
 */
using Zalvevex.Common;
using UnityEngine;
using Zenject;

namespace Zalvevex
{
    /// <summary>
    /// Gameplay, game state, level management and common logic installer state,
    /// non-persistent services.
    /// </summary>
    [CreateAssetMenu(menuName = "Config/Game Installer")]
    public class GameInstaller : ScriptableObjectInstaller
    {
        /// <inheritdoc/>
        public override void InstallBindings()
        {
            // Binding Contexts.sharedInstance means every injected Contexts, as in GameController,
            // is that single shared instance rather than a new one.
            Container.BindInstance(Contexts.sharedInstance);
            InstallFeatures();
        }

        private void InstallFeatures()
        {
            GameStateInstaller.Install(Container);
            GameRestartInstaller.Install(Container);
            SaveInstaller.Install(Container);
            ComponentCacheInstaller.Install(Container);
            ActorInstaller.Install(Container);
            TweenInstaller.Install(Container);
            ScrolledListInstaller.Install(Container);
            AnalyticsInstaller.Install(Container);
        }
    }
}
