/*
 * Starts an escape when the player comes close to a pickup-dropping NPC. Each time a player entity
 * gains or changes tile coordinates, every NPC in the group that is not already escaping is
 * checked. One close enough ahead of the player gets an NPCScheduledMovesComonent, which
 * MovePickupDroppingNPCSystem turns into steps away from the player.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Board;
using Zalvevex.Combat;
using UnityEngine;
using Zenject;

namespace Zalvevex.NPC
{
    public class ApproachPickupDroppingNPCSystem : ReactiveSystem<CoreEntity>
    {
        [Inject] private TilePositionIndex _tilesIndex;
        [Inject] private EnemyPositionIndex _enemyIndex;

        private readonly IGroup<CoreEntity> _coinNPCGroup;

        public ApproachPickupDroppingNPCSystem(Contexts contexts) : base(contexts.core)
        {
            // The group updates as entities change, and NPCs flagged NPCDisappeared leave it, so
            // they never start a new escape.
            _coinNPCGroup = contexts.core.GetGroup(
                CoreMatcher.AllOf(CoreMatcher.PickupDroppingNPC).NoneOf(CoreMatcher.NPCDisappeared));
        }

        protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
        {
            return context.CreateCollector(CoreMatcher.AllOf(CoreMatcher.Player, CoreMatcher.TileCoords));
        }

        protected override bool Filter(CoreEntity entity)
        {
            return entity.isPlayer && entity.hasTileCoords;
        }

        protected override void Execute(List<CoreEntity> entities)
        {
            // One snapshot, shared by every collected player.
            var npcEntities = _coinNPCGroup.GetEntities();
            foreach (var playerEntity in entities)
            {
                HandlePlayerMoved(playerEntity, npcEntities);
            }
        }

        private void HandlePlayerMoved(CoreEntity playerEntity, CoreEntity[] npcEntities)
        {
            foreach (var npcEntity in npcEntities)
            {
                // NPCs already escaping are skipped, so a second approach does not reset a running
                // countdown.
                if (!npcEntity.hasPickupDroppingNPC || npcEntity.hasNPCScheduledMovesComonent || !npcEntity.hasTileCoords)
                {
                    continue;
                }

                // Only NPCs whose x and y are both at or above the player's are checked. The NPC
                // flees toward larger coordinates, so the player has to be behind it.
                if (!playerEntity.hasTileCoords ||
                    playerEntity.tileCoords.x > npcEntity.tileCoords.x ||
                    playerEntity.tileCoords.y > npcEntity.tileCoords.y)
                {
                    continue;
                }

                var approachDistance = npcEntity.pickupDroppingNPC.config.ApproachDistance;
                // Both differences are non-negative here, so this is the Manhattan distance: NPC
                // (5,7) and player (3,6) give 2 + 1 = 3.
                var distance = npcEntity.tileCoords.x - playerEntity.tileCoords.x
                               + npcEntity.tileCoords.y - playerEntity.tileCoords.y;

                // With ApproachDistance 3 the example above triggers and schedules EscapeDistance
                // moves.
                if (distance <= approachDistance)
                {
                    npcEntity.ReplaceNPCScheduledMovesComonent(npcEntity.pickupDroppingNPC.config.EscapeDistance);
                }
            }
        }
    }
}
