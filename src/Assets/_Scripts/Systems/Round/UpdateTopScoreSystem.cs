/*
 * On entering GameOver, stores the player's level under the top-level key when it is higher than
 * the stored value.
 */
using Entitas;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.Round
{
    public class UpdateTopScoreSystem : EnterGameStateSystem
    {
        [ Inject ] private readonly IStorageService _storageService;

        public UpdateTopScoreSystem( Contexts contexts ) : base( contexts, GameState.GameOver )
        {
            _contexts = contexts;
        }

        protected override void OnEnter( GameState previous )
        {
            int topLevel = _storageService.GetInt( "tbs.meta.topLevel" );
            // The int cast drops any fraction, so 7.9 counts as 7, and an equal level is not
            // written again.
            if ( (int) _contexts.core.playerEntity.level.value > topLevel )
            {
                _storageService.SetInt( "tbs.meta.topLevel", (int) _contexts.core.playerEntity.level.value );
            }
        }
    }
}
