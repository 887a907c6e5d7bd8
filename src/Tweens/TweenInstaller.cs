/*
 * Binds one shared TweenService instance for the container's injections.
 */
using Zalvevex.Tweens;
using Zenject;

namespace Zalvevex
{
    public class TweenInstaller : Installer<TweenInstaller>
    {
        public override void InstallBindings()
        {
            Container.Bind<TweenService>().AsSingle();
        }
    }
}
