/*
 * Forwards velocity modifier requests to every registered IVelocityModifierView, such as the
 * particle behaviour. It does not depend on the system that folds the requests into the player's
 * speed.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace Zalvevex.Effect.VelocityModifier
{
    public class UpdateVelocityModifierViewSystem: ReactiveSystem<RequestsEntity>
    {
        private readonly IGroup<CoreEntity> _views;

        public UpdateVelocityModifierViewSystem(Contexts contexts): base(contexts.requests)
        {
            _views = contexts.core.GetGroup(CoreMatcher.VelocityModifierView);
        }

        protected override ICollector<RequestsEntity> GetTrigger(IContext<RequestsEntity> context)
        {
            return context.CreateCollector(RequestsMatcher.VelocityModifierRequest);
        }

        protected override bool Filter(RequestsEntity entity)
        {
            return entity.hasVelocityModifierRequest;
        }

        protected override void Execute(List<RequestsEntity> entities)
        {
            // Only the first collected request is shown: requests of +0.2 and -0.1 in one batch
            // give the views 0.2 alone. The list is never empty here, because a reactive system
            // executes only with collected entities.
            var entityVelocityModifier = entities[0];
            
            foreach (var view in _views)
            {
                view.velocityModifierView.instance.VelocityModifierApplied(entityVelocityModifier.velocityModifierRequest.value);
            }
        }
    }
}
