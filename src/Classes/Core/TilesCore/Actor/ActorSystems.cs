/*
 * Generic systems that keep each entity's scene view, its actor, in step with the entity. They
 * work in any context whose entities carry the needed components. A view is added once from the
 * prefab, and each position change is pushed to it. An entity locked to another copies that
 * entity's position every frame. When an entity is flagged for destruction, its game object goes
 * to the injected object pool service.
 */
namespace Zalvevex.Actor {
    using System.Collections.Generic;
    using Common;
    using Entitas;
    using Zenject;

    public class AddActorFromPrefabSystem<T> : ReactiveSystem<T> where T : class, IEntity, IPrefabEntity, IActorEntity {
        [Inject] private readonly ActorService _actorService;

        public AddActorFromPrefabSystem(IContext<T> context) : base(context) {
        }

        protected override ICollector<T> GetTrigger(IContext<T> context) {
            return context.CreateCollector(Matcher<T>.AllOf(context.IndexOfComponentType<T, PrefabComponent>()));
        }

        protected override bool Filter(T entity) {
            // An entity that already has an actor is skipped, so a later prefab replace does not
            // add a second view.
            return entity.hasPrefab && !entity.hasActor;
        }

        protected override void Execute(List<T> entities) {
            foreach (T entity in entities) {
                _actorService.AddActorFromPrefab(entity, entity.prefab.value);
            }
        }
    }

    public class RenderActorPositionSystem<T> : ReactiveSystem<T> where T : class, IEntity, IPositionEntity, IActorEntity {
        public RenderActorPositionSystem(IContext<T> context) : base(context) {
        }

        /// <summary>
        /// Fires when an entity first has both an actor and a position. It fires again on each
        /// position replace, since Entitas reports a replaced component in a matched group as
        /// added.
        /// </summary>
        protected override ICollector<T> GetTrigger(IContext<T> context) {
            return context.CreateCollector(Matcher<T>.AllOf(
                context.IndexOfComponentType<T, ActorComponent>(),
                context.IndexOfComponentType<T, PositionComponent>()
            ));
        }

        protected override bool Filter(T entity) {
            return entity.hasActor && entity.hasPosition;
        }

        protected override void Execute(List<T> entities) {
            foreach (T entity in entities) {
                entity.actor.instance.SetPosition(entity.position.value);
            }
        }
    }

    // A view locked to another entity (a level label) takes that entity's position.
    public class LockPositionSystem : IExecuteSystem {
        private readonly IGroup<CoreEntity> _group;

        public LockPositionSystem(Contexts contexts) {
            // Polled every frame, since the target's moves raise no event that a collector on the
            // locking entity would see.
            _group = contexts.core.GetGroup(CoreMatcher.AllOf(CoreMatcher.LockPosition, CoreMatcher.Position));
        }

        public void Execute() {
            foreach (CoreEntity entity in _group.GetEntities()) {
                // The target is held as a plain IEntity. The view stays where it was if the target
                // has no positions, is no longer enabled (as after Entitas destroys it) or has no
                // position component.
                var target = entity.lockPosition.entity as IPositionEntity;
                // Comparing first means ReplacePosition, and so the render collector, fires only
                // on real moves. Unity's Vector3 != counts positions within about 0.00001 of each
                // other as equal.
                if (target != null && entity.lockPosition.entity.isEnabled && target.hasPosition && target.position.value != entity.position.value) {
                    entity.ReplacePosition(target.position.value);
                }
            }
        }
    }

    // The view of a destroyed entity goes back to its pool.
    public class DestroyActorSystem<T> : ReactiveSystem<T> where T : class, IEntity, IActorEntity, IDestroyEntity {
        [Inject] private readonly ObjectPoolService _objectPool;

        public DestroyActorSystem(IContext<T> context) : base(context) {
        }

        protected override ICollector<T> GetTrigger(IContext<T> context) {
            return context.CreateCollector(Matcher<T>.AllOf(
                context.IndexOfComponentType<T, ActorComponent>(),
                context.IndexOfComponentType<T, DestroyComponent>()
            ));
        }

        protected override bool Filter(T entity) {
            // flagDestroy is the generated flag of the Destroy component.
            return entity.hasActor && entity.flagDestroy;
        }

        protected override void Execute(List<T> entities) {
            foreach (T entity in entities) {
                // Only the view's game object is released; this system does not destroy the
                // entity.
                _objectPool.Destroy(entity.actor.instance.GetGameObject());
            }
        }
    }
}
