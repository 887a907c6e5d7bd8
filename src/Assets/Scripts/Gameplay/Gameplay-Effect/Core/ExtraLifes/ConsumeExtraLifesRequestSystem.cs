/*
 * Applies each extra-life request to its target core entity by adding the request's amount to the
 * target's current ExtraLifes. Afterwards it flags the request for destruction.
 */
using Zalvevex.Common;

namespace Zalvevex.Effect.ExtraLifes
{
    public class ConsumeExtraLifesRequestSystem : ConsumeRequestSystem<RequestsEntity>
    {
        public ConsumeExtraLifesRequestSystem(Contexts contexts) : base(contexts.requests, RequestsComponentsLookup.ExtraLifesRequest, e => e.hasExtraLifesRequest)
        {
        }

        protected override void ConsumeRequests(System.Collections.Generic.List<RequestsEntity> entities)
        {
            foreach (var request in entities)
                ApplyExtraLife(request.extraLifesRequest.target, request.extraLifesRequest.amount);
        }

        private static void ApplyExtraLife(CoreEntity target, int amount)
        {
            // A target without ExtraLifes starts from 0, so a request of 2 yields 2; several
            // requests for one target in a batch add up.
            var currentLifes = 0;
            if (target.hasExtraLifes)
                currentLifes = target.extraLifes.amount;

            target.ReplaceExtraLifes(currentLifes + amount);
        }
        
        protected override void FlagRequest(RequestsEntity e)
        {
            e.flagDestroy = true;
        }
    }
}
