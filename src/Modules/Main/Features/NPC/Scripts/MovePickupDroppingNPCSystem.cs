/*
 * Moves a fleeing pickup-dropping NPC one tile at a time until its scheduled step count runs out
 * or it is cornered. An NPC is collected when it holds NPCScheduledMovesComonent and has no
 * MovementDestination. Each pass sets a one-tile destination and lowers the count, which moves the
 * NPC out of the matcher, so it is collected again only once that destination is removed. A
 * cornered NPC drops its final pickup, raises a catch flag on a new entity and is marked
 * disappeared.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Board;
using Zalvevex.Combat;
using Zalvevex.Effect.Pickup;
using UnityEngine;
using Zenject;

public class MovePickupDroppingNPCSystem : ReactiveSystem<CoreEntity>
{
    [Inject] private TilePositionIndex _tilesIndex;
    [Inject] private EnemyPositionIndex _enemyIndex;

    private readonly Contexts _contexts;

    public MovePickupDroppingNPCSystem(Contexts contexts) : base(contexts.core)
    {
        _contexts = contexts;
    }

    protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
    {
        // NPCDisappeared in NoneOf stops a caught NPC from being collected again.
        return context.CreateCollector(
            CoreMatcher.AllOf(CoreMatcher.NPCScheduledMovesComonent).NoneOf(CoreMatcher.MovementDestination, CoreMatcher.NPCDisappeared));
    }

    protected override bool Filter(CoreEntity entity)
    {
        return entity.hasNPCScheduledMovesComonent && !entity.hasMovementDestination;
    }

    protected override void Execute(List<CoreEntity> entities)
    {
        foreach (var npcEntity in entities)
        {
            Move(npcEntity);
        }
    }

    private void Move(CoreEntity entity)
    {
        int remainingMoves = entity.nPCScheduledMovesComonent.count;
        if (remainingMoves > 0)
        {
            // Tile coordinates map to world x and z, with y fixed at 0.
            Vector3 pos = new Vector3(entity.tileCoords.x, 0, entity.tileCoords.y);
            Vector3 moveDir = FindMoveDirection(pos);
            // Zero means neither forward neighbour was free, so the NPC counts as caught.
            if (moveDir.Equals(Vector3.zero))
            {
                Pickup finalPickup = entity.pickupDroppingNPC.config.FinalPickupConfig;
                if (finalPickup != null)
                {
                    CoreEntity pickupEntity = _contexts.core.CreateEntity();
                    finalPickup.Create(pickupEntity, entity.position.value, true);
                }

                _contexts.core.CreateEntity().isPickupDroppingNPCCatched = true;
                entity.isNPCDisappeared = true;
                return;
            }

            entity.ReplaceMovementDestination(pos + moveDir);
            entity.ReplaceMovementDirection(moveDir);
            // Speed follows the player's current speed: player speed 4 with SpeedMultiplier 1.5
            // gives 6. A player entity has to exist.
            entity.ReplaceSpeed(_contexts.core.playerEntity.speed.value * entity.pickupDroppingNPC.config.SpeedMultiplier);
            // A count of 3 gives three steps, and the fourth collection sees 0 and takes the else
            // branch.
            entity.ReplaceNPCScheduledMovesComonent(remainingMoves - 1);
        }
        else
        {
            // Out of moves, the NPC stops and the component is removed, which makes it eligible
            // for ApproachPickupDroppingNPCSystem again.
            entity.ReplaceSpeed(0f);
            entity.RemoveNPCScheduledMovesComonent();
        }
    }

    private Vector3 FindMoveDirection(Vector3 pos)
    {
        // A coin flip decides whether +x or +z is tried first, so the two directions do not always
        // win ties in the same order.
        bool randomRotation = Random.value > 0.5f;
        var rightDir = randomRotation ? Vector3.right : Vector3.forward;
        var forwardDir = randomRotation ? Vector3.forward : Vector3.right;

        var rightTile = _tilesIndex.Get(pos + rightDir);
        var forwardTile = _tilesIndex.Get(pos + forwardDir);

        bool isRightTileEmpty = IsTileEmpty(rightTile);
        bool isForwardTileEmpty = IsTileEmpty(forwardTile);

        // The order of preference is empty and on a valid path, then empty and forced safe, then
        // just empty. Each level checks the first-tried direction before the other.
        if (isRightTileEmpty && rightTile.isValidPath)
        {
            return rightDir;
        }

        if (isForwardTileEmpty && forwardTile.isValidPath)
        {
            return forwardDir;
        }

        if (isRightTileEmpty && rightTile.isForcedSafe)
        {
            return rightDir;
        }

        if (isForwardTileEmpty && forwardTile.isForcedSafe)
        {
            return forwardDir;
        }

        if (isRightTileEmpty)
        {
            return rightDir;
        }

        if (isForwardTileEmpty)
        {
            return forwardDir;
        }

        return Vector3.zero;
    }

    private bool IsTileEmpty(TilesEntity tile)
    {
        // A missing tile counts as blocked, as do deadly tiles, cycle traps and tiles with an
        // enemy on them.
        return tile != null && !tile.isDeadly && !tile.hasCycleTrapTile && _enemyIndex.Get(tile.position.value) == null;
    }
}
