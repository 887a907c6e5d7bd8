/*
 * Feature for switch-driven traps: initial deadly state first, then the matching behaviour state,
 * then switch handling; the first two depend on this order.
 */
using Entitas;
using Zenject;

namespace Zalvevex.Traps
{
    public class RemoteTrapSystem : InjectableFeature
    {
        public RemoteTrapSystem(Contexts contexts)
        {
            Add(new RemoteTrap.InitOnSpawnSystem(contexts));
            Add(new RemoteTrap.InitBehaviourOnSpawnSystem(contexts));
            Add(new RemoteTrap.SwitchCollisionSystem(contexts));
        }
    }
}
