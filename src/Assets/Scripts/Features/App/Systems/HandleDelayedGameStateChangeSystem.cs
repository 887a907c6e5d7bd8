/*
 * Applies a queued state change once its core entity carries DelayedGameStateChange and no Timer,
 * then flags that entity for destruction.
 */
using System.Collections.Generic;
using Entitas;
using Zenject;

namespace Zalvevex
{
    public class HandleDelayedGameStateChangeSystem : ReactiveSystem<CoreEntity>
    {
        [Inject]
        private readonly GameStateService _gameStateService;

        public HandleDelayedGameStateChangeSystem(Contexts contexts) : base(contexts.core)
        {
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            // An entity enters this group when its Timer is removed or when it is created without
            // one, so a delayed change fires as soon as its timer is gone.
            return context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.DelayedGameStateChange).NoneOf(CoreMatcher.Timer));
        }

        protected override bool Filter(CoreEntity entity)
        {
            return entity.hasDelayedGameStateChange && !entity.hasTimer;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            foreach (var entity in entities)
            {
                _gameStateService.SetState(entity.delayedGameStateChange.targetState);
                entity.flagDestroy = true;
            }
        }
    }
}
