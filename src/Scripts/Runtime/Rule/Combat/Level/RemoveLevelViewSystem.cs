/*
 * Tears down the level label of a leveled entity when it is flagged Destroy or gains
 * LevelViewDisabled. The view entity is found through the LevelView index. The actor entity is
 * released from the view's ownership, the game object is handed back to the world UI pool, and the
 * Actor is removed before the view entity is flagged for destruction.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;

namespace Zalvevex.Combat
{
    public class RemoveLevelViewSystem : ReactiveSystem<CoreEntity>
    {
        private readonly Contexts _contexts;

        [Zenject.Inject(Id = "WorldUI")] private readonly ObjectPoolService _objectPoolService;

        public RemoveLevelViewSystem(Contexts contexts) : base(contexts.core)
        {
            _contexts = contexts;
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(
                CoreMatcher.AllOf(CoreMatcher.Level).
                AnyOf(CoreMatcher.Destroy, CoreMatcher.LevelViewDisabled));
        }

        protected override bool Filter(CoreEntity entity)
        {
            return entity.hasLevel && (entity.flagDestroy || entity.isLevelViewDisabled);
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            foreach (var entity in entities)
            {
                RemoveView(entity);
            }
        }

        private void RemoveView(CoreEntity levelEntity)
        {
            var viewEntity = _contexts.core.GetEntityWithLevelView(levelEntity);
            // Entities that never got a view are ignored, e.g. those marked LevelViewDisabled from
            // the start.
            if (viewEntity == null)
            {
                return;
            }

            RemoveActor(viewEntity);
            viewEntity.flagDestroy = true;
        }

        private void RemoveActor(CoreEntity viewEntity)
        {
            if (!viewEntity.hasActor)
            {
                return;
            }

            // This undoes the Retain made in AddOrUpdateLevelViewSystem, where this view entity is
            // the owner.
            viewEntity.levelView.levelEntity.Release(viewEntity);
            
            var gameObject = viewEntity.actor.instance.GetGameObject();
            _objectPoolService.Destroy(gameObject);
            viewEntity.RemoveActor();
        }
    }
}
