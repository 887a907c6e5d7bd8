/*
 * Puts the game into Preboot at initialization. Once BootStrapper raises BootDone, it switches to
 * the start state saved by GameStateService.SetStartState, or to PreGameplay when none was saved.
 */
using Entitas;
using Zenject;

namespace Zalvevex
{
    public class InitGameStateSystem : IInitializeSystem
    {
        private Contexts _contexts;
        [Inject]
        private GameStateService _gameStateService;
        [Inject]
        private Common.IStorageService _storage;

        public InitGameStateSystem(Contexts contexts)
        {
            _contexts = contexts;
        }
        
        public void Initialize()
        {
            _contexts.meta.SetGameState(GameState.None, GameState.Preboot);

            BootStrapper.BootDone += () =>
            {
                // The PreGameplay default applies whenever the key is missing from storage.
                GameState startingGameState = (GameState) _storage.GetInt("tbs.startingGameState", (int) GameState.PreGameplay);
                _gameStateService.SetState(startingGameState);
            };

        }
    }
}
