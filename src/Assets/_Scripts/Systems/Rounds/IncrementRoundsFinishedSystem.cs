/*
 * Adds one to the finished-round count on each entry into GameOver. The count must already exist,
 * and InitRoundsFinishedSystem sets it at initialize.
 */
namespace Zalvevex.Round
{
    public class IncrementRoundsFinishedSystem : EnterGameStateSystem
    {
        public IncrementRoundsFinishedSystem( Contexts contexts )
            : base( contexts, GameState.GameOver )
        {
        }

        protected override void OnEnter( GameState previous )
        {
            _contexts.meta.ReplaceRoundsFinished( _contexts.meta.roundsFinished.value + 1 );
        }
    }
}
