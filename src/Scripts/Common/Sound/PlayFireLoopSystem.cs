/*
 * Starts the fire loop sound while the game is in the main menu and stops it on leaving: it reacts
 * to GameState changes on the meta context and compares the current and previous states.
 */
using Zenject;
using Entitas;

namespace Zalvevex.Sound {
    public class PlayFireLoopSystem : ReactiveSystem<MetaEntity> {
        [Inject] readonly SfxService _sfxService;
        
        public PlayFireLoopSystem(Contexts contexts) : base(contexts.meta) {
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) {
            return context.CreateCollector(MetaMatcher.GameState);
        }

        protected override bool Filter(MetaEntity entity) {
            // Only transitions that enter or leave MainMenu pass; for example, MainMenu to
            // Gameplay passes because previous is MainMenu, while Gameplay to Pause is ignored.
            return entity.hasGameState 
                && (entity.gameState.current == GameState.MainMenu || entity.gameState.previous == GameState.MainMenu);
        }

        protected override void Execute(System.Collections.Generic.List<MetaEntity> entities) {
            // The game state lives on one entity, so the batch is read as a single entity.
            var entity = entities.SingleEntity();
            // Entering the menu plays the loop; leaving it, where current is anything other than
            // MainMenu, stops it.
            if (entity.gameState.current == GameState.MainMenu) {
                _sfxService.PlayFireLoop();
            } else {
                _sfxService.StopFireLoop();
            }
        }
    }
}
