/*
 * Reads and changes the game state held in the meta context's GameState component, keeps each
 * listener registration on its own meta entity, and stores the state the next launch starts in.
 * Without a GameState component, both CurrentState and PreviousState report None.
 */
using Entitas;

namespace Zalvevex
{
    public class GameStateService
    {
        private Contexts _contexts;
        private Common.IStorageService _storage;

        protected GameStateService(Contexts contexts, Common.IStorageService storage)
        {
            _contexts = contexts;
            _storage = storage;
        }
        
        public void SetState(GameState newState)
        {
            // The old current state becomes previous. For example, going from MainMenu to Gameplay
            // stores (MainMenu, Gameplay), and the first call with no component stores (None,
            // newState).
            _contexts.meta.ReplaceGameState(
                _contexts.meta.hasGameState ? _contexts.meta.gameState.current : GameState.None, 
                newState
            );
        }
        
        public GameState CurrentState =>
            _contexts.meta.hasGameState ? _contexts.meta.gameState.current : GameState.None;

        public GameState PreviousState =>
            _contexts.meta.hasGameState ? _contexts.meta.gameState.previous : GameState.None;

        public void AddGameStateListener(IGameStateListener listener)
        {
            _contexts.meta.CreateEntity().AddGameStateListener(listener);
        }

        public void RemoveGameStateListener(IGameStateListener listener)
        {
            var entity = _contexts.meta.GetEntityWithGameStateListener(listener);
            entity?.Destroy();
        }
        
        public void SetStartState(GameState newStartState)
        {
            _storage.SetInt("tbs.startingGameState", (int)newStartState);
        }
    }
}
