/*
 * On initialize, loads the finished-round count from storage into the unique meta component, using
 * 0 when nothing is stored. SaveRoundsFinishedSystem writes the same key.
 */
using Entitas;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.Round
{
    public class InitRoundsFinishedSystem : IInitializeSystem
    {
        [ Inject ] private readonly IStorageService _storageService;

        private Contexts _contexts;

        public InitRoundsFinishedSystem( Contexts contexts )
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
            _contexts.meta.ReplaceRoundsFinished( _storageService.GetInt( "tbs.meta.roundsFinished", 0 ) );
        }
    }
}
