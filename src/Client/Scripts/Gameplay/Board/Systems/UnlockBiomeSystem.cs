/*
 * Unlocks the current biome when a bonfire visit arrives during gameplay, provided BiomeService
 * says it is still locked and can be unlocked. It then announces the unlock through
 * NewUnlockedBiome for NotifyNewBiomeUnlockedListenersSystem.
 */
using System.Collections.Generic;
using Entitas;
using Zenject;

namespace Zalvevex.Board
{
    public class UnlockBiomeSystem : ReactiveSystem<MetaEntity>
    {
        private readonly Contexts _contexts;
        [Inject] private readonly BiomeService _biomeService;

        public UnlockBiomeSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.BonfireVisited);
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.isBonfireVisited && _contexts.meta.hasGameState
                                           && _contexts.meta.gameState.current == GameState.Gameplay;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // Only the first collected visit is handled, and it is flagged for destruction whether
            // or not anything was unlocked.
            MetaEntity bonFire = entities[0];

            Biome currentBiome = _contexts.meta.currentBiome.value;

            if (!_biomeService.IsCurrentBiomeUnlocked() && _biomeService.CanUnlockBiome(currentBiome))
            {
                _biomeService.UnlockBiome(currentBiome);
                // Add would throw once the unique component exists, so Replace lets each later
                // unlock update it.
                _contexts.meta.ReplaceNewUnlockedBiome(currentBiome);
            }

            bonFire.flagDestroy = true;
        }
    }
}
