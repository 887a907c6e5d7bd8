/*
 * Notifies every UI distance listener whenever the meta distance component is set. DistanceChanged
 * is called once per batch, and each listener reads the new value itself.
 */
using Entitas;
using Zalvevex.Round;

namespace Zalvevex.Round
{
    public class UpdateDistanceListenerSystem : ReactiveSystem<MetaEntity>
    {
        private Contexts _contexts;

        private readonly IGroup<UiEntity> _listeners;

        public UpdateDistanceListenerSystem( Contexts contexts ) : base( contexts.meta )
        {
            _contexts = contexts;
            // The group is live, so listeners added after construction are included.
            _listeners = _contexts.ui.GetGroup( UiMatcher.DistanceListener );
        }

        protected override ICollector<MetaEntity> GetTrigger( IContext<MetaEntity> context )
        {
            return context.CreateCollector( MetaMatcher.Distance );
        }

        protected override bool Filter( MetaEntity entity )
        {
            return entity.hasDistance;
        }

        protected override void Execute( System.Collections.Generic.List<MetaEntity> entities )
        {
            // The loop runs once per batch, no matter how many entities changed, so a listener
            // gets one call per frame at most.
            foreach ( var listener in _listeners )
            {
                listener.distanceListener.instance.DistanceChanged();
            }
        }
    }
}
