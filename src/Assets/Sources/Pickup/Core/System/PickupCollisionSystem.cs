/*
 * Reacts to entities carrying a pickup collision. Each one is flagged for destruction. The pickup
 * entity whose actor matches is then given a Picked component that refers to the target entity,
 * unless that pickup is missing, disabled, flagged for destruction or already picked.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Effect.Pickup;

namespace Zalvevex.Effect.Pickup
{
    public class PickupCollisionSystem : ReactiveSystem<CoreEntity>
    {
        private readonly Contexts _contexts;

        public PickupCollisionSystem(Contexts contexts) : base(contexts.core)
        {
            _contexts = contexts;
        }
        
        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(CoreMatcher.PickupCollision);
        }

        protected override bool Filter(CoreEntity entity)
        {
            return entity.hasPickupCollision;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            foreach (var collisionEntity in entities)
            {
                ProcessCollisionEntity(collisionEntity);
            }
        }

        private void ProcessCollisionEntity(CoreEntity collisionEntity)
        {
            // we wont continue evaluating the collided entity in the same frame
            collisionEntity.flagDestroy = true;
            
            var marker = _contexts.core.GetEntityWithActor(collisionEntity.pickupCollision.pickupActor);
            // If no entity has the target actor, this is null and is passed to AddPicked as is.
            var targetedEntity = _contexts.core.GetEntityWithActor(collisionEntity.pickupCollision.target);

            // AddPicked takes effect at once, so when two collisions for one pickup arrive in the
            // same batch, the first target wins and later ones are dropped here.
            if (marker == null || !marker.isEnabled || marker.flagDestroy || marker.hasPicked)
            {
                // Collision was chosen to be ignored by the layout, just let the entity with the component pass through
                return;
            }
            
            marker.AddPicked(targetedEntity);
        }
    }
}
