/*
 * Flushes storage when the unique save-request flag is raised, then lowers the flag again.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex
{
    public class HandleSaveRequestSystem : ReactiveSystem<MetaEntity>
    {
        private Contexts _contexts;
        [ Inject ] private IStorageService _storageService;

        public HandleSaveRequestSystem( Contexts contexts ) : base( contexts.meta )
        {
            _contexts = contexts;
        }

        protected override ICollector<MetaEntity> GetTrigger( IContext<MetaEntity> context )
        {
            return context.CreateCollector( MetaMatcher.SaveRequest );
        }

        protected override bool Filter( MetaEntity entity )
        {
            // The entity is skipped if the flag was already lowered before this run.
            return entity.flagSaveRequest;
        }

        protected override void Execute( List<MetaEntity> entities )
        {
            _storageService.Save();
            // Lowering the flag removes the component, so a later raise is collected again as a
            // new request.
            _contexts.meta.flagSaveRequest = false;
        }
    }
}
