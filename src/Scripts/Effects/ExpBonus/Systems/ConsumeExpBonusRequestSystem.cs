/*
 * Adds the values of all collected bonus requests to the current experience bonus and flags each
 * request for destruction.
 */
using System.Collections.Generic;
using Zalvevex.Effect.ExpBonus;

namespace Zalvevex.Effect.ExpBonus
{
    public class ConsumeExpBonusRequestSystem : ConsumeRequestSystem<RequestsEntity>
    {
        private readonly Contexts _contexts;

        public ConsumeExpBonusRequestSystem(Contexts contexts) : base(contexts.requests, RequestsComponentsLookup.ExpBonusRequest, e => e.hasExpBonusRequest)
        {
            _contexts = contexts;
        }

        protected override void ConsumeRequests(List<RequestsEntity> entities)
        {
            // Starts from the existing bonus, or 0 without one, so 0.1 plus requests of 0.2 and
            // 0.05 gives 0.35.
            var expBonus = 0f;
            if (_contexts.core.hasExpBonus)
            {
                expBonus = _contexts.core.expBonus.value;
            }

            foreach (var e in entities)
            {
                expBonus += e.expBonusRequest.value;
            }

            _contexts.core.ReplaceExpBonus(expBonus);
        }

        protected override void FlagRequest(RequestsEntity e)
        {
            // DestroySystem removes flagged entities.
            e.flagDestroy = true;
        }
    }
}
