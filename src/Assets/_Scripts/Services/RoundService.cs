/*
 * ResetRound starts the next round by adding one to the unique round number and zeroing the round
 * entity's distance, time, experience and collected currency.
 */
using UnityEngine;
using Zenject;

namespace Zalvevex
{
    public class RoundService
    {
        [ Inject ] private readonly Contexts _contexts;

        public void ResetRound()
        {
            _contexts.meta.ReplaceRound( _contexts.meta.round.number + 1 );
            _contexts.meta.roundEntity.ReplaceDistance( 0 );
            _contexts.meta.roundEntity.ReplaceTime( 0 );
            _contexts.meta.roundEntity.ReplaceExpGained( 0, 0 );
            _contexts.meta.roundEntity.ReplaceCurrencyCollected( 0 );
        }
    }
}
