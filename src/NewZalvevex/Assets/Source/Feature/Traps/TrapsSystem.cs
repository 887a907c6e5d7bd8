/*
 * Top-level trap feature; trap behaviours are attached first so the remote, projectile and cycle
 * trap features added after it can use them.
 */
using Entitas;
using Zenject;

namespace Zalvevex
{
    public class TrapsSystem : InjectableFeature
    {
        public TrapsSystem(Contexts contexts)
        {
            Add(new Traps.AddTrapBehaviourSystem(contexts));

            Add(new Traps.RemoteTrapSystem(contexts));
            Add(new Traps.ProjectileTrapSystem(contexts));
            Add(new Traps.CycleTrapSystem(contexts));
        }
    }
}
