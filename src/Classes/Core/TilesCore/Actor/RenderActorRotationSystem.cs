/*
 * Generic reactive system that copies each entity's RotationComponent forward vector onto its
 * IActor. It works in any context that has both component types.
 */
namespace Zalvevex.Actor {
    using System.Collections.Generic;
    using Entitas;

    public class RenderActorRotationSystem<T> : ReactiveSystem<T> where T : class, IEntity, new() {
        readonly int _actorId;
        readonly int _rotationId;

        public RenderActorRotationSystem(IContext<T> context) : base(context) {
            _actorId = context.IndexOfComponentType<T, ActorComponent>();
            _rotationId = context.IndexOfComponentType<T, RotationComponent>();
        }

        protected override ICollector<T> GetTrigger(IContext<T> context) {
            // The indices are looked up again here because the base constructor calls GetTrigger
            // before this class's constructor has set the index fields.
            return context.CreateCollector(Matcher<T>.AllOf(
                context.IndexOfComponentType<T, ActorComponent>(), 
                context.IndexOfComponentType<T, RotationComponent>()
            ));
        }

        protected override bool Filter(T entity) {
            // Both components are checked again, since an entity may lose one between collection
            // and Execute.
            return entity.HasComponent(_actorId) && entity.HasComponent(_rotationId);
        }

        protected override void Execute(List<T> entities) {
            foreach (T entity in entities) {
                UpdateRotation(entity);
            }
        }

        void UpdateRotation(T entity) {
            RotationComponent rotation = (RotationComponent) entity.GetComponent(_rotationId);
            ActorComponent actor = (ActorComponent) entity.GetComponent(_actorId);
            actor.instance.SetRotation(rotation.forward);
        }
    }
}
