/*
 * Decides which newly generated tiles form a walkable path. New tiles near the player are forced
 * safe, with a separate zone size after a confirmed revive. A generated tile is accessible when it
 * is safe itself and is either forced safe or touches an accessible tile on its left or behind.
 * The valid path narrows this to tiles that no higher-level enemy stands on, and each judged tile
 * then moves to the Validated phase. PathOrder sorts each batch by x + y, so neighbours in the
 * same batch are decided before the tiles that rely on them.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;
using Zalvevex.Combat;
using Zalvevex.Revive;
using Zenject;

namespace Zalvevex.Board
{
    // New tiles close to the player (the start, or where a revive resumes) are kept safe.
    public class SafeZoneSystem : ReactiveSystem<TilesEntity>
    {
        [Inject] private readonly BoardConfig _boardConfig;
        [Inject] private readonly BoardService _boardService;
        private readonly Contexts _contexts;

        public SafeZoneSystem(Contexts contexts) : base(contexts.tiles)
        {
            _contexts = contexts;
        }

        protected override ICollector<TilesEntity> GetTrigger(IContext<TilesEntity> context)
        {
            return context.CreateCollector(TilesMatcher.AllOf(TilesMatcher.Tile, TilesMatcher.TileCoords));
        }

        protected override bool Filter(TilesEntity entity)
        {
            // Tiles that are already forced safe are skipped. Nothing is marked while there is no
            // player entity to centre on.
            return entity.isTile && entity.hasTileCoords && !entity.isForcedSafe && _contexts.core.playerEntity != null;
        }

        protected override void Execute(List<TilesEntity> entities)
        {
            // The revive zone size is used only while a revive state exists and is Confirmed; any
            // other case uses the normal size.
            bool afterRevive = _contexts.meta.hasReviveState && _contexts.meta.reviveState.current == ReviveState.Confirmed;
            int size = afterRevive ? _boardConfig.safeZoneSizeAfterRevive : _boardConfig.safeZoneSize;
            // The board service converts the player's world position into tile coordinates.
            Vector2Int center = _boardService.GetTileCoords(_contexts.core.playerEntity.position.value);

            foreach (TilesEntity tile in entities)
            {
                // The strict comparison gives a square with sides of 2*size-1. For example, size 3
                // around (10,10) covers x and y from 8 to 12.
                if (Mathf.Abs(tile.tileCoords.x - center.x) < size && Mathf.Abs(tile.tileCoords.y - center.y) < size)
                {
                    tile.isForcedSafe = true;
                }
            }
        }
    }

    // A generated tile is accessible when it is safe and starts the path (forced safe) or continues it from the left or from behind.
    public class MarkAccesibleTilesSystem : ReactiveSystem<TilesEntity>
    {
        [Inject] private readonly TilePositionIndex _tileIndex;

        public MarkAccesibleTilesSystem(Contexts contexts) : base(contexts.tiles)
        {
        }

        protected override ICollector<TilesEntity> GetTrigger(IContext<TilesEntity> context)
        {
            return context.CreateCollector(TilesMatcher.AllOf(TilesMatcher.Tile, TilesMatcher.TileGenerationPhase));
        }

        protected override bool Filter(TilesEntity entity)
        {
            return entity.isTile && entity.hasTileGenerationPhase && entity.tileGenerationPhase.value == TileGenerationPhase.Generated;
        }

        protected override void Execute(List<TilesEntity> entities)
        {
            // The collected list is sorted in place, so a tile finds its left or back neighbour
            // from the same batch already marked.
            entities.Sort(PathOrder.Compare);
            foreach (TilesEntity tile in entities)
            {
                // Tiles outside this batch are read through the index with whatever flag they
                // already carry.
                tile.isAccesible = PathOrder.IsSafe(tile) &&
                                   (tile.isForcedSafe || PathOrder.Continues(_tileIndex, tile, t => t.isAccesible));
            }
        }
    }

    // The valid path is the accessible one that no enemy above the player's level blocks; validated tiles may then take pickups.
    public class ValidPathSystem : ReactiveSystem<TilesEntity>
    {
        [Inject] private readonly TilePositionIndex _tileIndex;
        [Inject] private readonly EnemyPositionIndex _enemyIndex;
        private readonly Contexts _contexts;

        public ValidPathSystem(Contexts contexts) : base(contexts.tiles)
        {
            _contexts = contexts;
        }

        protected override ICollector<TilesEntity> GetTrigger(IContext<TilesEntity> context)
        {
            return context.CreateCollector(TilesMatcher.AllOf(TilesMatcher.Tile, TilesMatcher.TileGenerationPhase));
        }

        protected override bool Filter(TilesEntity entity)
        {
            return entity.isTile && entity.hasTileGenerationPhase && entity.tileGenerationPhase.value == TileGenerationPhase.Generated;
        }

        protected override void Execute(List<TilesEntity> entities)
        {
            // Assumes a player entity with a level component exists; the level is read once for
            // the whole batch.
            int playerLevel = _contexts.core.playerEntity.level.value;
            entities.Sort(PathOrder.Compare);
            foreach (TilesEntity tile in entities)
            {
                CoreEntity enemy = _enemyIndex.Get(tile.tileCoords.x, tile.tileCoords.y);
                // An enemy with no level, or one at or below the player's level, does not block.
                // For example, at player level 3 only an enemy of level 4 or more blocks.
                bool blocked = enemy != null && enemy.hasLevel && enemy.level.value > playerLevel;
                // Forced-safe tiles start a path here as in the accessible pass, but they must
                // still be accessible and not blocked.
                tile.isValidPath = tile.isAccesible && !blocked &&
                                   (tile.isForcedSafe || PathOrder.Continues(_tileIndex, tile, t => t.isValidPath));
                // The collectors still see this phase change, but the Generated filters reject it,
                // so each tile is judged once per generation.
                tile.ReplaceTileGenerationPhase(TileGenerationPhase.Validated);
            }
        }
    }

    internal static class PathOrder
    {
        // Nearer tiles first, so a tile's left and back neighbours of the same batch are decided before it.
        public static int Compare(TilesEntity a, TilesEntity b)
        {
            // Tiles with the same sum come in no set order. Tiles on one diagonal never depend on
            // each other, since a tile's left and back neighbours both have a sum one lower.
            return (a.tileCoords.x + a.tileCoords.y).CompareTo(b.tileCoords.x + b.tileCoords.y);
        }

        public static bool IsSafe(TilesEntity tile)
        {
            // A tile with no kind assigned counts as safe unless it is marked deadly.
            return !tile.isDeadly && (!tile.hasTileType || tile.tileType.value.IsSafe());
        }

        public static bool Continues(TilePositionIndex index, TilesEntity tile, System.Predicate<TilesEntity> onPath)
        {
            // Left is x-1 and back is y-1. A neighbour the index does not return cannot continue
            // the path.
            TilesEntity left = index.Get(tile.tileCoords.x - 1, tile.tileCoords.y);
            TilesEntity back = index.Get(tile.tileCoords.x, tile.tileCoords.y - 1);
            return (left != null && onPath(left)) || (back != null && onPath(back));
        }
    }
}
