/*
 * Flags every pickup for destruction as soon as it gains Picked, so collected pickups leave the
 * board.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Effect.Pickup;
using UnityEngine;

namespace Zalvevex.Effect.Pickup
{
    public class PickPickupSystem : ReactiveSystem<CoreEntity>
    {
        public PickPickupSystem(Contexts contexts) : base(contexts.core){}

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
           // ApplyPickupEffectSystem and AddCurrencyOnPickedSystem also use this Pickup plus
           // Picked trigger, each through its own collector.
           return context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.Pickup, CoreMatcher.Picked));
        }

        protected override bool Filter(CoreEntity entity)
        {
            return entity.isPickup && entity.hasPicked;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            foreach (var entity in entities)
            {
                entity.flagDestroy = true;
            }
        }
    }
}
