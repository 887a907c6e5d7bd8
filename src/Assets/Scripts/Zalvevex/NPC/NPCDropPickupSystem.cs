/*
 * Counts down an NPC's steps and drops pickups at a fixed interval. The collector fires each time
 * a pickup-dropping NPC that has not disappeared gets or replaces a movement destination, and
 * DropPickup treats each firing as one step. The pickupDropRatio component is the countdown, and
 * pickupDroppingNPCItemCount is the number of drops left. When the count runs out, the final
 * pickup is created, a marker entity flagged PickupDroppingNPCCatched is made, and the NPC is
 * flagged disappeared, which takes it out of the trigger.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Effect.Pickup;
using UnityEngine;

namespace Zalvevex.NPC
{
    public class NPCDropPickupSystem : ReactiveSystem<CoreEntity>
    {
        private readonly Contexts _contexts;

        public NPCDropPickupSystem(Contexts contexts) : base(contexts.core)
        {
            _contexts = contexts;
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(
                CoreMatcher.AllOf(CoreMatcher.PickupDroppingNPC, CoreMatcher.MovementDestination).NoneOf(
                    CoreMatcher.NPCDisappeared));
        }

        protected override bool Filter(CoreEntity entity)
        {
            return entity.hasPickupDroppingNPC && entity.hasMovementDestination;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            foreach (var _entity in entities)
            {
                DropPickup(_entity);
            }
        }


        private void DropPickup(CoreEntity entity)
        {
            // NPCs without a countdown component never drop anything.
            if (!entity.hasPickupDropRatio)
            {
                return;
            }

            if (entity.pickupDropRatio.value == 0)
            {
                // Resetting to one less than the interval gives one drop every DropIntarval steps:
                // with DropIntarval 3 and the countdown at 0, the steps go drop, 2, 1, 0, drop.
                entity.ReplacePickupDropRatio(entity.pickupDroppingNPC.config.DropIntarval - 1);

                var count = entity.pickupDroppingNPCItemCount.value - 1;
                entity.ReplacePickupDroppingNPCItemCount(count);
                // With an item count of 2, the first drop leaves 1 and spawns the normal pickup;
                // the next drop leaves 0 and spawns the final one.
                if (count <= 0)
                {
                    var pickup = entity.pickupDroppingNPC.config.FinalPickupConfig;
                    if (pickup != null)
                    {
                        var pickupEntity = _contexts.core.CreateEntity();
                        pickup.Create(pickupEntity, entity.position.value, true);
                    }
                    _contexts.core.CreateEntity().isPickupDroppingNPCCatched = true;
                    entity.isNPCDisappeared = true;
                }
                else
                {
                    var pickup = entity.pickupDroppingNPC.config.NormalPickupConfig;
                    if (pickup != null)
                    {
                        var pickupEntity = _contexts.core.CreateEntity();
                        pickup.Create(pickupEntity, entity.position.value, true);
                    }
                }
            }
            else
            {
                entity.ReplacePickupDropRatio(entity.pickupDropRatio.value - 1);
            }
        }
    }
}
