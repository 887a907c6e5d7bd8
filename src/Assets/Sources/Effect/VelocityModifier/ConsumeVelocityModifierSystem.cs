/*
 * Folds pending velocity modifier requests into the player's SpeedModifier by adding each
 * request's value to the current modifier, then flags every request for destruction.
 */
using System.Collections.Generic;

namespace Zalvevex.Effect.VelocityModifier
{
    public class ConsumeVelocityModifierSystem : ConsumeRequestSystem<RequestsEntity>
    {
        private readonly Contexts _contexts;

        public ConsumeVelocityModifierSystem(Contexts contexts): base(contexts.requests, 7, e => e.hasVelocityModifierRequest)
        {
            _contexts = contexts;
        }

        protected override void ConsumeRequests(List<RequestsEntity> entities)
        {
            // A player without SpeedModifier starts from 0. For example, a current modifier of 0.1
            // with requests of +0.2 and -0.5 gives -0.2.
            var modifierValue = _contexts.core.playerEntity.hasSpeedModifier ? _contexts.core.playerEntity.speedModifier.value : 0;
            
            foreach (var entity in entities)
            {
                modifierValue += entity.velocityModifierRequest.value;
            }
            
            _contexts.core.playerEntity.ReplaceSpeedModifier(modifierValue);
        }

        protected override void FlagRequest(RequestsEntity e)
        {
            e.flagDestroy = true;
        }
    }
}
