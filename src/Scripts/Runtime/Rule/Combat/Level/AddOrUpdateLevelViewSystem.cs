/*
 * Gives each core entity with an actor and a level a pooled world-space level label. When such an
 * entity gains or replaces either component and has neither LevelView nor LevelViewDisabled, the
 * system finds its view entity through the LevelView primary index or creates one from the
 * configured prefab, then writes the current level into it. The view entity becomes an owner of
 * the actor entity, and RemoveLevelViewSystem later releases that ownership and returns the object
 * to the pool.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using UnityEngine;
using Zenject;

namespace Zalvevex.Combat
{
    public class AddOrUpdateLevelViewSystem : ReactiveSystem<CoreEntity>
    {
        [Inject] private readonly ComponentCache _componentCache;
        [Inject] private readonly CombatUIConfig _uiConfig;
        [Inject(Id = "WorldUI")] private readonly ObjectPoolService _objectPoolService;

        private readonly Contexts _contexts;
        
        public AddOrUpdateLevelViewSystem(Contexts contexts) : base(contexts.core)
        {
            _contexts = contexts;
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            // Replacing Level also re-triggers the collector, so each change of the player's level
            // refreshes the label.
            return context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.Actor, CoreMatcher.Level).NoneOf(CoreMatcher.LevelView, CoreMatcher.LevelViewDisabled));
        }

        protected override bool Filter(CoreEntity entity)
        {
            return entity.hasActor && entity.hasLevel && !entity.isLevelViewDisabled && !entity.hasLevelView;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            foreach (var entity in entities)
            {
                AddOrUpdateLevelView(entity);
            }
        }

        private void AddOrUpdateLevelView(CoreEntity actorEntity)
        {
            // The lookup is keyed on the actor entity, so an existing view is reused rather than
            // duplicated.
            var viewEntity = _contexts.core.GetEntityWithLevelView(actorEntity);
            if (viewEntity == null)
            {
                viewEntity = CreateLevelViewEntity(actorEntity);
                // The view entity now owns a retain on the actor entity, which keeps the actor
                // entity from being reused while the view points at it; RemoveLevelViewSystem
                // releases it.
                actorEntity.Retain(viewEntity);
            }

            // The SecureInt level is cast to int for display.
            viewEntity.levelView.instance.SetLevel((int) actorEntity.level.value);
        }

        private CoreEntity CreateLevelViewEntity(CoreEntity actorEntity)
        {
            var viewEntity = _contexts.core.CreateEntity();
            // The pooled object must have IActor and ILevelView components, which are fetched
            // through the component cache below.
            var gameObject = _objectPoolService.Create(_uiConfig.levelViewPrefab);

            AddActor(viewEntity, gameObject);
            AddLevelView(actorEntity, viewEntity, gameObject);

            viewEntity.flagCurvedWorldCorrect = true;

            // The view follows the actor through LockPosition and starts at the actor's current
            // position, so the actor must have a Position.
            viewEntity.AddLockPosition(actorEntity);
            viewEntity.AddPosition(actorEntity.position.value);
            
            return viewEntity;
        }

        private void AddActor(CoreEntity viewEntity, GameObject gameObject)
        {
            var actorComponent = _componentCache.GetComponent<IActor>(gameObject);
            viewEntity.AddActor(actorComponent);
        }

        private void AddLevelView(CoreEntity actorEntity, CoreEntity viewEntity, GameObject gameObject)
        {
            var levelViewComponent = _componentCache.GetComponent<ILevelView>(gameObject); 
            viewEntity.AddLevelView(actorEntity, levelViewComponent);
        }
    }
}
