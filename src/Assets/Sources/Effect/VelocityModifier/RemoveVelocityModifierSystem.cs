/*
 * On entering GameOver, resets the player's speed modifier to zero so that changes summed during
 * the round stop applying.
 */
namespace Zalvevex.Effect
{
    public class RemoveVelocityModifierSystem : EnterGameStateSystem
    {
        public RemoveVelocityModifierSystem(Contexts contexts) : base(contexts, GameState.GameOver)
        {
        }

        protected override void OnEnter(GameState previous)
        {
            _contexts.core.playerEntity.ReplaceSpeedModifier(0);
        }
    }
}
