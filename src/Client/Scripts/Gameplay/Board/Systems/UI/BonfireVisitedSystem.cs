/*
 * Runs when a bonfire is visited during gameplay and the current biome is still locked. It tells
 * every registered bonfire view whether the meta level is high enough for that biome.
 * UnlockBiomeSystem collects the same BonfireVisited entities and flags them for destruction.
 */
using System.Collections.Generic;
using Entitas;
using Zenject;

namespace Zalvevex.Board
{
    public class BonfireVisitedSystem : ReactiveSystem<MetaEntity>
    {
        private readonly Contexts _contexts;
        private readonly IGroup<UiEntity> _behaviourGroup;
        [Inject] private readonly BiomeService _biomeService;

        public BonfireVisitedSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
            _behaviourGroup = _contexts.ui.GetGroup(UiMatcher.BonfireView);
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.BonfireVisited);
        }

        protected override bool Filter(MetaEntity entity)
        {
            // The state check reads the meta context's unique GameState, not the collected entity,
            // so visits outside Gameplay are dropped.
            return entity.isBonfireVisited && _contexts.meta.hasGameState &&
                   _contexts.meta.gameState.current == GameState.Gameplay;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            UpdateBonfireView();
        }

        protected void UpdateBonfireView()
        {
            if (_biomeService.IsCurrentBiomeUnlocked())
                return;

            Biome currentBiome = _contexts.meta.currentBiome.value;
            // Example: a biome playerLevel of 3 with metaLevel cast to int giving 2 calls
            // BonfireInaccessible(3) on every view; a cast value of 3 or more calls
            // BonfireUnlocked instead.
            bool isCorrectMetaLevel = currentBiome.playerLevel <= (int)_contexts.meta.metaLevel.value;

            foreach (UiEntity e in _behaviourGroup)
                if (isCorrectMetaLevel)
                    e.bonfireView.instance.BonfireUnlocked();
                else e.bonfireView.instance.BonfireInaccessible(currentBiome.playerLevel);
        }
    }
}
