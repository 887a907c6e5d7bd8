/*
 * Starts the cycle traps already on the board when the game enters the Gameplay state. A change to
 * the meta GameState component triggers the system. Every tile in the cycle-trap group that has a
 * cycle trap type and no timer is then passed to CycleTrapService.SetUpTrap with true.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Board;
using Zalvevex.Traps.CycleTrap;
using Zenject;

namespace Zalvevex.Traps.CycleTrap
{
    public class InitOnGameplayStartSystem : ReactiveSystem<MetaEntity>
    {
        private readonly IGroup<TilesEntity> _traps;

        [Inject] private readonly CycleTrapService _cycleTrapService;

        public InitOnGameplayStartSystem(Contexts contexts) : base(contexts.meta)
        {
            _traps = contexts.tiles.GetGroup(TilesMatcher.CycleTrapTile);
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.GameState);
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasGameState && entity.gameState.current == GameState.Gameplay;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            var traps = _traps.GetEntities();
            foreach (var trap in traps)
            {
                // Tiles with a timer are skipped, so SetUpTrap runs only for traps that are not
                // yet timed.
                if (trap.hasTimer || !trap.hasCycleTrapType) continue;
                _cycleTrapService.SetUpTrap(trap,
                    true);
            }
        }
    }
}
