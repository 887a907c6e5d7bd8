/*
 * On entering GameState.GameOver, removes the player entity's ExtraLifes.
 * NotifyExtraLifesChangeListenersSystem then reports a count of 0 to listeners.
 */
namespace Zalvevex.Effect.ExtraLifes
{
    public class ResetExtraLifesSystem : EnterGameStateSystem
    {
        public ResetExtraLifesSystem(Contexts contexts) : base(contexts, GameState.GameOver)
        {
            _contexts = contexts;
        }

        protected override void OnEnter(GameState previous)
        {
            if (_contexts.core.playerEntity.hasExtraLifes)
                _contexts.core.playerEntity.RemoveExtraLifes();
        }
    }
}
