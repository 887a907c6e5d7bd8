/*
 * Resets the meta context's current and previous biome to the stored starting biome. This happens
 * whenever the starting biome is set or the game state switches to the main menu.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Board
{
    public class ResetBiomeSystem : ReactiveSystem<MetaEntity>
    {
        private readonly Contexts _contexts;

        public ResetBiomeSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.AnyOf(MetaMatcher.StartingBiome, MetaMatcher.GameState));
        }

        protected override bool Filter(MetaEntity entity)
        {
            // GameState is collected on every change, so this check keeps every state other than
            // MainMenu from resetting the biome.
            return entity.hasStartingBiome || (entity.hasGameState && entity.gameState.current == GameState.MainMenu);
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            Biome biome = _contexts.meta.startingBiome.value;

            // A startDistance of 0 restarts biome progress. Setting previous equal to current
            // makes SetTileBiomeSystem's blend pick the same biome either way.
            _contexts.meta.ReplaceCurrentBiome(biome, 0);
            _contexts.meta.ReplacePreviousBiome(biome);
        }
    }
}
