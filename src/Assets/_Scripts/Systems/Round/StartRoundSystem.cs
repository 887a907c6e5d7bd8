/*
 * Owns the unique round entity. Initialize creates it with round 0 and zeroed distance, time and
 * experience. Each later entry into MainMenu starts a fresh round, unless the previous state was
 * Revive.
 */
using Entitas;

namespace Zalvevex.Round
{
    public class StartRoundSystem : EnterGameStateSystem, IInitializeSystem
    {
        public StartRoundSystem( Contexts contexts ) : base( contexts, GameState.MainMenu )
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
            var roundEntity = _contexts.meta.SetRound( 0 );
            roundEntity.AddDistance( 0 );
            roundEntity.AddTime( 0 );
            roundEntity.AddExpGained( 0, 0 );
        }

        protected override void OnEnter( GameState previous )
        {
            // Coming back through Revive keeps the current round's progress instead of resetting
            // it.
            if ( previous == GameState.Revive )
            {
                return;
            }

            // The round number is raised first, for example from 3 to 4, and the rest is then
            // zeroed; RoundService.ResetRound performs the same steps.
            _contexts.meta.ReplaceRound( _contexts.meta.round.number + 1 );
            _contexts.meta.roundEntity.ReplaceDistance( 0 );
            _contexts.meta.roundEntity.ReplaceTime( 0 );
            _contexts.meta.roundEntity.ReplaceExpGained( 0, 0 );
            _contexts.meta.roundEntity.ReplaceCurrencyCollected( 0 );
        }
    }
}
