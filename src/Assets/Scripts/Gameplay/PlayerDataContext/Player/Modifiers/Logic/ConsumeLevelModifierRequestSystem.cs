/*
 * Adds every pending level modifier request to the player's level, then flags each request for
 * destruction.
 */
using System.Collections.Generic;
using Zalvevex.Common;

namespace Zalvevex.Effect.LevelModifier
{
    public class ConsumeLevelModifierRequestSystem : ConsumeRequestSystem<RequestsEntity>
    {
        private readonly Contexts _contexts;

        public ConsumeLevelModifierRequestSystem(Contexts contexts) : base(contexts.requests, RequestsComponentsLookup.LevelModifierRequest,
            e => e.hasLevelModifierRequest)
        {
            _contexts = contexts;
        }

        protected override void ConsumeRequests(List<RequestsEntity> entities)
        {
            // The player entity must already have Level. The running total is cast to int and
            // wrapped in a new SecureInt for each request, so level 5 with requests of +2 and -1
            // becomes 6.
            SecureInt level = _contexts.core.playerEntity.level.value;

            foreach (var request in entities)
                level = new SecureInt((int) level + request.levelModifierRequest.amount);

            _contexts.core.playerEntity.ReplaceLevel(level);
        }

        protected override void FlagRequest(RequestsEntity e)
        {
            e.flagDestroy = true;
        }
    }
}
