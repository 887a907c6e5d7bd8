/*
 * Groups the actor view systems for core and tiles entities, run in the order they are added.
 * Views are made from prefabs, locked positions are copied, position and rotation are pushed to
 * views, and then the views of destroyed entities go to the pool. LockPositionSystem comes before
 * the render systems so that a copied position reaches the view in the same frame.
 */
using Zalvevex.Actor;

namespace Zalvevex
{
    public class ActorSystem : InjectableFeature
    {
        public ActorSystem(Contexts contexts)
        {
            Add(new AddActorFromPrefabSystem<CoreEntity>(contexts.core));
            Add(new AddActorFromPrefabSystem<TilesEntity>(contexts.tiles));
            Add(new LockPositionSystem(contexts));
            Add(new RenderActorPositionSystem<CoreEntity>(contexts.core));
            Add(new RenderActorPositionSystem<TilesEntity>(contexts.tiles));
            Add(new RenderActorRotationSystem<CoreEntity>(contexts.core));
            Add(new RenderActorRotationSystem<TilesEntity>(contexts.tiles));
            Add(new DestroyActorSystem<CoreEntity>(contexts.core));
            Add(new DestroyActorSystem<TilesEntity>(contexts.tiles));
        }
    }
}
