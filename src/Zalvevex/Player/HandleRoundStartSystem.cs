/*
 * Creates and resets the player entity. Initialize builds the player from a fresh core entity, and
 * every later entry into MainMenu resets it, except when the previous state was Revive.
 */
using Entitas;
using Zalvevex.Board;
using Zalvevex.Combat;
using UnityEngine;
using Zenject;

namespace Zalvevex.Player
{
    public class HandleRoundStartSystem : EnterGameStateSystem, IInitializeSystem
    {
        [Inject]
        private readonly PlayerConfig _playerConfig;
        
        [Inject]
        private readonly PlayerService _playerService;
        
        [Inject]
        private readonly Zalvevex.Board.TilePositionIndex _tileIndex;

        public HandleRoundStartSystem(Contexts contexts) : base(contexts, GameState.MainMenu) { _contexts = contexts;}

        public void Initialize()
        {
            _playerService.ResetPlayer(_contexts.core.CreateEntity());
        }
        
        protected override void OnEnter(GameState previous)
        {
            
            // Coming from Revive leaves the player's position, level and speed as they are.
            if (previous == GameState.Revive)
            {
                return;
            }
            _playerService.ResetPlayer(_contexts.core.playerEntity);
        }
        
    }
}
