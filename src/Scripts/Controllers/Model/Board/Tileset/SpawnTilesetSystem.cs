/*
 * Places new tilesets around tiles that reach the SafePathDone generation phase. Nothing is placed
 * at round start, while a revive is in progress, or once the player has a Killed component. For
 * each such tile, every tileset of the current biome is tried in list order. A tileset is spawned
 * when the tile is not already part of a tileset, the tileset's CanSpawn accepts the spot, its
 * footprint overlaps no existing instance, and no forced-safe tile along its first row or column
 * falls on a cell the accessibility cache marks unreachable.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Revive;
using UnityEngine;
using Zenject;

namespace Zalvevex.Board
{
    public class SpawnTilesetSystem : ReactiveSystem<TilesEntity>
    {
        private readonly Contexts _contexts;
        private readonly IGroup<TilesEntity> _tilesetGroup;
        [Inject] private readonly TilePositionIndex _tileIndex;
        [Inject] private readonly BoardConfig _boardConfig;
        [Inject] private readonly TilesetAccessiblityCache _tileCache;

        public SpawnTilesetSystem(Contexts contexts) : base(contexts.tiles)
        {
            _contexts = contexts;
            _tilesetGroup = _contexts.tiles.GetGroup(TilesMatcher.TilesetInstance);
        }

        protected override ICollector<TilesEntity> GetTrigger(IContext<TilesEntity> context)
        {
            return context.CreateCollector(TilesMatcher.AllOf(TilesMatcher.Tile,
                TilesMatcher.TileGenerationPhase));
        }

        protected override bool Filter(TilesEntity entity)
        {
            return entity.isTile &&
                entity.hasTileGenerationPhase &&
                entity.tileGenerationPhase.value == TileGenerationPhase.SafePathDone;
        }

        protected override void Execute(List<TilesEntity> entities)
        {
            // Entitas clears the collector before Execute, so tiles skipped by this early return
            // are never reconsidered by this system.
            if (IsRoundStart() || IsAfterRevive() || _contexts.core.playerEntity.hasKilled)
            {
                return;
            }

            Biome biome = _contexts.meta.currentBiome.value;
            foreach (var entity in entities)
            {
                CheckTile(biome, entity);
            }
        }

        private bool IsAfterRevive()
        {
            // Any revive state other than the four listed counts as a revive in progress.
            return 
                _contexts.meta.reviveState.current != ReviveState.None &&
                _contexts.meta.reviveState.current != ReviveState.NotReviving && 
                _contexts.meta.reviveState.current != ReviveState.Consumed &&
                _contexts.meta.reviveState.current != ReviveState.Rejected;
        }

        private bool IsRoundStart()
        {
            Vector3 playerPos = _contexts.core.playerEntity.position.value;
            // The player counts as at the start while x plus z is under one; at (0.4,0,0.5) the
            // sum is 0.9, so spawning is skipped.
            return playerPos.x + playerPos.z < 1f;
        }

        private void CheckTile(Biome biome, TilesEntity tileEntity)
        {
            foreach (Tileset currentTileset in biome.tilesets)
            {
                if (CanSpawnAt(tileEntity, currentTileset))
                {
                    SpawnAt(tileEntity, currentTileset);
                }
            }
        }

        private bool CanSpawnAt(TilesEntity tilesEntity, Tileset tileset)
        {
            if (tilesEntity.hasTilesetChild)
            {
                return false;
            }

            if (!tileset.CanSpawn(tilesEntity.position.value, false))
            {
                return false;
            }

            if (WouldIntersectTileset(tileset, tilesEntity.position.value))
            {
                return false;
            }

            if (!AccessibilityCheck(tileset, tilesEntity.position.value))
            {
                return false;
            }
            
            return true;
        }

        private void SpawnAt(TilesEntity tilesEntity, Tileset tileset)
        {
            var tilesetEntity = _contexts.tiles.CreateEntity();
            
            Vector3 origin = tilesEntity.position.value;
            // Flattens the anchor to ground level, so instance origins and overlap checks ignore
            // tile height.
            origin.y = 0;
            tileset.Create(tilesetEntity, origin);
        }
        
        private bool AccessibilityCheck(Tileset tileset, Vector3 origin)
        {
            // Walks the first row and the first column together. For size (3,2), steps is 3 and
            // the cells checked are (0,0) twice, then (1,0), (0,1) and (2,0); (0,2) is skipped
            // because 2 is not below size.y.
            int steps = Mathf.Max(tileset.size.x, tileset.size.y);
            for (int i = 0; i < steps; i++)
            {
                if (i < tileset.size.x && 
                    !CheckTileAccessiblity(tileset, origin, i, 0))
                {
                    return false;
                }

                if (i < tileset.size.y && 
                    !CheckTileAccessiblity(tileset, origin, 0, i))
                {
                    return false;
                }
            }

            return true;
        }

        private bool CheckTileAccessiblity(Tileset tileset, Vector3 origin, int i, int j)
        {
            Vector3 tilePos = origin + new Vector3(i, 0, j) * _boardConfig.tileSize;
            TilesEntity tileEntity = _tileIndex.Get(tilePos);

            if (tileEntity == null)
            {
                return true;
            }

            // A missing tile, or one not flagged forced safe, never blocks the spawn; a
            // forced-safe tile blocks it only when the cache marks its cell unreachable.
            return !tileEntity.isForcedSafe || _tileCache.IsSafe(tileset, i, j);
        }
        
        private bool WouldIntersectTileset(Tileset tileset, Vector3 origin)
        {
            Vector2Int size = tileset.size;
            foreach (var entity in _tilesetGroup)
            {
                Vector3 origin2 = entity.tilesetInstance.origin;
                Vector2Int size2 = entity.tilesetInstance.tileset.size;

                // Axis-aligned overlap test in x and z using raw sizes. Tilesets that only share
                // an edge do not count, so a 3x3 at x 5 beside a 2x2 at x 3 passes, because 5 >= 3
                // + 2.
                if (origin.x >= (origin2.x + size2.x) ||
                    origin.z >= (origin2.z + size2.y) ||
                    (origin.x + size.x) <= origin2.x ||
                    (origin.z + size.y) <= origin2.z)
                {
                    continue;
                }

                return true;
            }

            return false;
        }
    }
}
