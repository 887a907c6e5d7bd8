/*
 * Tutorial condition that holds only while the game is in the chosen state; it reports false if
 * the state service was never injected.
 */
using UnityEngine;
using Zenject;

namespace Zalvevex.Tutorial
{
    [CreateAssetMenu(menuName = "Tutorial/Game State Condition")]
    public class GameStateCondition : Conditions.Condition
    {
        public GameState GameStateRequired;
        
        [Inject] private readonly GameStateService _gamestateService;
        
        public override bool IsFulfilled()
        {
            if (_gamestateService == null) return false;
            
            return _gamestateService.CurrentState == GameStateRequired;
        }
    }
}
