/*
 * Works on the cached Pickup group, so it reaches pickups both on the board and already picked
 * once the state changes.
 */
using Entitas;
using Zalvevex.Effect.Pickup;

namespace Zalvevex.Effect.Pickup
{
    /// <summary>
    /// Removes pickups on the board when game is over. 
    /// </summary>
    public class ClearRoundPickupsSystem : EnterGameStateSystem
    {
        private readonly IGroup<CoreEntity> _pickupGroup;

        public ClearRoundPickupsSystem(Contexts contexts) : base(contexts, GameState.GameOver)
        {
            _contexts = contexts;
            _pickupGroup = _contexts.core.GetGroup(CoreMatcher.Pickup);
        }

        protected override void OnEnter(GameState previous)
        {
            foreach (var coreEntity in _pickupGroup)
            {
                // Checking first means a pickup that another system already flagged is left as it
                // is.
                if (!coreEntity.flagDestroy)
                {
                    coreEntity.flagDestroy = true;
                }
            }
        }
    }
}
