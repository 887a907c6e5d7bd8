/*
 * On entering GameOver, sets the experience bonus back to 0 while keeping the component; nothing
 * happens if it was never set.
 */
using Entitas;

namespace Zalvevex.Effect.ExpBonus
{
    public class ResetExpBonusSystem: EnterGameStateSystem
    {
        public ResetExpBonusSystem(Contexts contexts) : base(contexts, GameState.GameOver)
        {
            _contexts = contexts;
        }

        protected override void OnEnter(GameState previous)
        {
            if (_contexts.core.hasExpBonus)
            {
                _contexts.core.ReplaceExpBonus(0);
            }
        }
    }
}
