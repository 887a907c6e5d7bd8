/*
 * Requests a save whenever the meta game-state component is added, by raising the unique
 * save-request flag that HandleSaveRequestSystem acts on. Several state entities in one batch
 * still produce only one request.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex
{
    public class SaveOnModeChangeSystem : ReactiveSystem<MetaEntity>
    {
        private Contexts _contexts;

        public SaveOnModeChangeSystem( Contexts contexts ) : base( contexts.meta )
        {
            _contexts = contexts;
        }

        protected override ICollector<MetaEntity> GetTrigger( IContext<MetaEntity> context )
        {
            return context.CreateCollector( MetaMatcher.GameState.Added() );
        }

        protected override bool Filter( MetaEntity entity )
        {
            return true;
        }

        protected override void Execute( List<MetaEntity> entities )
        {
            _contexts.meta.flagSaveRequest = true;
        }
    }
}
