/*
 * Groups the round systems into one feature, where the Add order is their run order in each phase.
 * StartRoundSystem creates the round entity before the others use it. Distance is updated before
 * its listeners are notified. InitRoundsFinishedSystem loads the count before
 * IncrementRoundsFinishedSystem can raise it and SaveRoundsFinishedSystem can store it.
 */
using Zalvevex.Round;
using Zenject;
using Assets._Lannozo.Sources.Features.Round.Subsystems;

namespace Zalvevex
{
    public class RoundSystem : InjectableFeature
    {
        public RoundSystem( Contexts contexts )
        {
            Add( new StartRoundSystem( contexts ) );
            Add( new UpdateDistanceSystem( contexts ) );
            Add( new UpdateDistanceListenerSystem( contexts ) );
            Add( new UpdateTimeSystem( contexts ) );
            Add( new PauseRoundSystem( contexts ) );
            Add( new FinishRoundSystem( contexts ) );
            Add( new UpdateTopScoreSystem( contexts ) );
            Add( new UpdateCollectedCurrencySystem( contexts ) );

            Add( new InitRoundsFinishedSystem( contexts ) );
            Add( new IncrementRoundsFinishedSystem( contexts ) );
            Add( new SaveRoundsFinishedSystem( contexts ) );
        }
    }
}
