/*
 * Sets up cycle traps that appear while play is running. When a tile gains both an Actor and a
 * CycleTrapTile component and the meta game state is Gameplay, CycleTrapService.SetUpTrap is
 * called with false for every such tile that has no timer. Traps present before gameplay starts
 * are handled by InitOnGameplayStartSystem, which passes true.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Board;
using Zenject;

namespace Zalvevex.Traps.CycleTrap
{
    public class InitOnSpawnSystem : ReactiveSystem<TilesEntity>
    {
        private readonly Contexts _contexts;
        
        [Inject] private readonly CycleTrapService _cycleTrapService;

        public InitOnSpawnSystem(Contexts contexts) : base(contexts.tiles)
        {
            _contexts = contexts;
        }

        protected override ICollector<TilesEntity> GetTrigger(IContext<TilesEntity> context)
        {
            return context.CreateCollector(TilesMatcher.AllOf(
                TilesMatcher.Actor,
                TilesMatcher.CycleTrapTile
            ));
        }

        protected override bool Filter(TilesEntity entity)
        {
            // The meta GameState singleton is read directly, so the meta context must hold a
            // GameState whenever this filter runs.
            return entity.hasActor && entity.hasCycleTrapTile && _contexts.meta.gameState.current == GameState.Gameplay;
        }

        protected override void Execute(List<TilesEntity> entities)
        {
            foreach (var entity in entities)
            {
                if (entity.hasTimer) continue;

                _cycleTrapService.SetUpTrap(entity,
                    false);
            }
        }
    }
}
