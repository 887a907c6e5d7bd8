/*
 * Shows the biome-name window on every registered IBiomeVisitedView when the current biome or the
 * game state changes. It only does so in Gameplay, and not when Gameplay was entered from Revive.
 */
using System.Collections.Generic;
using Entitas;
using Zenject;

namespace Zalvevex.Board
{
    public class ShowBiomeVisitedWindowSystem : ReactiveSystem<MetaEntity>
    {
        private readonly Contexts _contexts;
        private readonly IGroup<UiEntity> _viewGroup;
        [Inject] private readonly GameStateService _stateService;

        public ShowBiomeVisitedWindowSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
            _viewGroup = _contexts.ui.GetGroup(UiMatcher.BiomeVisitedView);
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.CurrentBiome, MetaMatcher.GameState);
        }

        protected override bool Filter(MetaEntity entity)
        {
            // The state test reads GameStateService rather than the entity. A biome change during
            // another state is dropped, and resuming after Revive does not replay the name.
            return (entity.hasCurrentBiome || entity.hasGameState)
                   && _stateService.CurrentState == GameState.Gameplay &&
                   _stateService.PreviousState != GameState.Revive;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            foreach (MetaEntity e in entities) BiomeVisited(_contexts.meta.currentBiome.value);
        }

        private void BiomeVisited(Biome biome)
        {
            foreach (UiEntity e in _viewGroup) e.biomeVisitedView.instance.BiomeVisited(biome);
        }
    }
}
