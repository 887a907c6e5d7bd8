/*
 * Starts the run when gameplay follows PreGameplay by giving the player a destination one tile
 * ahead: from (0,0,0) with tileSize 2, that is (0,0,2). Entering Gameplay from any other state
 * leaves movement untouched.
 */
using UnityEngine;
using Zenject;
using Zalvevex.Board;

namespace Zalvevex.Player
{
    public class StartMovementSystem : EnterGameStateSystem
    {
        [Inject]
        private readonly BoardConfig _boardConfig;
        
        public StartMovementSystem(Contexts contexts) : base(contexts, GameState.Gameplay) { _contexts = contexts;}

        protected override void OnEnter(GameState previous)
        {
            if (previous == GameState.PreGameplay)
            {
                _contexts.core.playerEntity.ReplaceMovementDestination(_contexts.core.playerEntity.position.value + Vector3.forward * _boardConfig.tileSize);
            }
        }
    }
}
