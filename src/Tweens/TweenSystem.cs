/*
 * Groups the tween systems: when a core or tile entity is flagged for destroy its tweens stop, and
 * velocity changes are passed on to velocity-based tweens.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Tweens;
using Zenject;

namespace Zalvevex
{
    public class TweenSystem : InjectableFeature
    {
        public TweenSystem(Contexts contexts)
        {
            Add(new StopTweensOnDestroySystem<CoreEntity>(contexts.core));
            Add(new StopTweensOnDestroySystem<TilesEntity>(contexts.tiles));
            Add(new UpdateVelocityBasedTweenSystem(contexts));
        }
    }
}

namespace Zalvevex.Tweens
{
    /// <summary>
    /// Works for any context whose entities can be flagged for destroy, and silences every tween
    /// targeting an entity once it is flagged.
    /// </summary>
    public class StopTweensOnDestroySystem<T> : ReactiveSystem<T> where T : class, IEntity, IDestroyEntity
    {
        [Inject] private readonly TweenService _tweenService;

        public StopTweensOnDestroySystem(IContext<T> context) : base(context)
        {
        }

        protected override ICollector<T> GetTrigger(IContext<T> context)
        {
            // The Destroy component index is resolved through this context, since each context has
            // its own component indices.
            return context.CreateCollector(Matcher<T>.AllOf(context.IndexOfComponentType<T, DestroyComponent>()));
        }

        protected override bool Filter(T entity)
        {
            // Rechecks the flag, since a collected entity may have been unflagged before Execute
            // runs.
            return entity.flagDestroy;
        }

        protected override void Execute(List<T> entities)
        {
            foreach (T entity in entities)
            {
                _tweenService.Stop(entity);
            }
        }
    }

    // A velocity-based view tween (the boulder's spin) keeps pace with its entity's velocity.
    public class UpdateVelocityBasedTweenSystem : ReactiveSystem<CoreEntity>
    {
        public UpdateVelocityBasedTweenSystem(Contexts contexts) : base(contexts.core)
        {
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            // Collects entities holding both components whenever either is added or replaced, so
            // each new velocity reaches the tween.
            return context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.Velocity, CoreMatcher.VelocityBasedTween));
        }

        protected override bool Filter(CoreEntity entity)
        {
            return entity.hasVelocity && entity.hasVelocityBasedTween;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            foreach (CoreEntity entity in entities)
            {
                entity.velocityBasedTween.tween.SetVelocity(entity.velocity.value);
            }
        }
    }
}
