/*
 * Turns invincibility on and restarts its cycle timer from pending requests, then flags each
 * request for destruction.
 */
using Zalvevex.Common;

namespace Zalvevex.Effect.Invincibility
{
    public class ConsumeInvincibilityRequestSystem : ConsumeRequestSystem<RequestsEntity>
    {
        private readonly Contexts _contexts;
        
        public ConsumeInvincibilityRequestSystem(Contexts contexts) : base(contexts.requests, RequestsComponentsLookup.InvincibilityRequest, e => e.hasInvincibilityRequest)
        {
            _contexts = contexts;
        }

        protected override void ConsumeRequests(System.Collections.Generic.List<RequestsEntity> entities)
        {
            _contexts.core.isInvincibilityActive = true;
            // Only the first request counts, and its float duration is truncated to whole cycles,
            // so 2.9 becomes 2.
            _contexts.core.invincibilityActiveEntity.ReplaceCyclesTimer((int)entities[0].invincibilityRequest.duration);
        }
        
        protected override void FlagRequest(RequestsEntity e)
        {
            e.flagDestroy = true;
        }
    }
}
