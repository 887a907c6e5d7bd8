/*
 * Turns immortality on and restarts its timer from pending requests, then flags each request for
 * destruction.
 */
using Zalvevex.Common;

namespace Zalvevex.Effect.Immortality
{
    public class ConsumeImmortalityRequestSystem : ConsumeRequestSystem<RequestsEntity>
    {
        private readonly Contexts _contexts;
        
        public ConsumeImmortalityRequestSystem(Contexts contexts) : base(contexts.requests, RequestsComponentsLookup.ImmortalityRequest, e => e.hasImmortalityRequest)
        {
            _contexts = contexts;
        }

        protected override void ConsumeRequests(System.Collections.Generic.List<RequestsEntity> entities)
        {
            _contexts.core.isImmortalityActive = true;
            // Only entities[0]'s duration is used, so other requests in the same batch are
            // discarded; the timer is replaced, not extended.
            _contexts.core.immortalityActiveEntity.ReplaceTimer(entities[0].immortalityRequest.duration);
        }
        
        protected override void FlagRequest(RequestsEntity e)
        {
            e.flagDestroy = true;
        }
    }
}
