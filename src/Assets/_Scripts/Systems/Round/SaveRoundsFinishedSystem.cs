/*
 * Persists the finished-round count whenever the unique meta component is set. It writes the value
 * under the key that InitRoundsFinishedSystem reads, then raises the save-request flag so that
 * HandleSaveRequestSystem flushes storage.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.Round
{
    public class SaveRoundsFinishedSystem : ReactiveSystem<MetaEntity>
    {
        private Contexts _contexts;

        [ Inject ] private readonly IStorageService _storageService;

        public SaveRoundsFinishedSystem( Contexts contexts ) : base( contexts.meta )
        {
            _contexts = contexts;
        }

        protected override ICollector<MetaEntity> GetTrigger( IContext<MetaEntity> context )
        {
            return context.CreateCollector( MetaMatcher.RoundsFinished );
        }

        protected override bool Filter( MetaEntity entity )
        {
            return entity.hasRoundsFinished;
        }

        protected override void Execute( List<MetaEntity> entities )
        {
            // The component is unique, so the first collected entity carries the current count.
            _storageService.SetInt( "tbs.meta.roundsFinished", entities[ 0 ].roundsFinished.value );
            _contexts.meta.flagSaveRequest = true;
        }
    }
}
