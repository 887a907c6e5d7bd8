/*
 * On entering the main menu, turns the player toward (-1, 0, -1) by replacing its rotation target;
 * ExitMenuSystem turns it forward again on PreGameplay.
 */
using Cinemachine;
using UnityEngine;
using Zenject;

namespace Zalvevex.Player
{
    public class EnterMenuSystem : EnterGameStateSystem
    {        
        public EnterMenuSystem(Contexts contexts) : base(contexts, GameState.MainMenu) { _contexts = contexts;}
        
        
        [Inject(Id="home")]
        private readonly CinemachineVirtualCamera _camera;
        
        protected override void OnEnter(GameState previous)
        {
            _contexts.core.playerEntity.ReplaceRotationTarget(new Vector3(-1, 0, -1));
        }
    }
}
