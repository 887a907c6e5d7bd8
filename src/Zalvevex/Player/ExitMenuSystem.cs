/*
 * On entering PreGameplay, sets the player's rotation target to forward, undoing the diagonal
 * facing set on entering the main menu.
 */
using UnityEngine;

namespace Zalvevex.Player
{
    public class ExitMenuSystem : EnterGameStateSystem
    {
        public ExitMenuSystem(Contexts contexts) : base(contexts, GameState.PreGameplay) { _contexts = contexts;}
        
        protected override void OnEnter(GameState previous)
        {
            _contexts.core.playerEntity.ReplaceRotationTarget(Vector3.forward);
        }
    }
}
