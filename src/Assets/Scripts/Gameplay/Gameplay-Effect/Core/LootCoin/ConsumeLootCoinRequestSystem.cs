/*
 * Sums all pending loot-coin chance requests onto the core context's unique LootCoinChance, then
 * flags each request for destruction.
 */
using System.Collections.Generic;
using Zalvevex.Common;

namespace Zalvevex.Effect.LootCoin
{
    public class ConsumeLootCoinRequestSystem : ConsumeRequestSystem<RequestsEntity>
    {
        private readonly Contexts _contexts;

        public ConsumeLootCoinRequestSystem(Contexts contexts) : base(contexts.requests, RequestsComponentsLookup.LootCoinChanceRequest,
            e => e.hasLootCoinChanceRequest)
        {
            _contexts = contexts;
        }

        protected override void ConsumeRequests(List<RequestsEntity> entities)
        {
            // A missing LootCoinChance counts as 0, so starting from none, requests of 0.1 and
            // 0.05 give 0.15; sums are not clamped.
            var chance = 0f;

            if (_contexts.core.hasLootCoinChance)
                chance = _contexts.core.lootCoinChance.value;
            
            foreach (var request in entities)
                chance += request.lootCoinChanceRequest.chance;

            _contexts.core.ReplaceLootCoinChance(chance);
        }

        protected override void FlagRequest(RequestsEntity e)
        {
            e.flagDestroy = true;
        }
    }
}
