using Zalvevex.Actor;
using Zenject;

namespace Zalvevex.Common
{
    // Actors are made from pooled prefabs; level labels and other world-space UI have a pool of their own.
    public class ActorInstaller : Installer<ActorInstaller>
    {
        public override void InstallBindings()
        {
            Container.Bind<ActorService>().AsSingle();
            Container.Bind<ObjectPoolService>().AsSingle();
            Container.BindInstance(new ObjectPoolService(Container)).WithId("WorldUI");
        }
    }
}
