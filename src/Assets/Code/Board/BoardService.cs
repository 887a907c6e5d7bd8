/*
 * Creates and queries board tiles in the tiles context. New tiles are empty entities placed at the
 * animation's appear height with generation phase New, and the generation systems fill in their
 * content. Lookups go through the tile position index, which maps world positions to grid cells.
 * Board setup spawns the starting biome's bonfire tileset and then fills the empty cells around
 * it, while a rebuild refills the area around the player.
 */
using System.Linq;
using Entitas;
using Zalvevex.Combat;
using Zalvevex.Effect.Pickup;
using UnityEngine;
using Zenject;

namespace Zalvevex.Board
{
    public class BoardService
    {
        private readonly TileAnimationParams _tileAnimationParams;

        [Inject] private readonly TilePositionIndex _tileIndex;

        [Inject] private readonly EnemyPositionIndex _enemyIndex;

        [Inject] private readonly PickupPositionIndex _pickupIndex;

        [Inject] private readonly BoardConfig _boardConfig;

        [Inject] private readonly TilesetSpawnService _tilesetService;

        private readonly Contexts _contexts;

        private readonly IGroup<TilesEntity> _tileGroup;

        /// <summary>
        /// Only the animation params and contexts come through the constructor, because Zenject
        /// sets the [Inject] fields after construction and they are still null here.
        /// </summary>
        public BoardService(TileAnimationParams tileAnimationParams, Contexts contexts)
        {
            _tileAnimationParams = tileAnimationParams;
            _contexts = contexts;
            _tileGroup = contexts.tiles.GetGroup(TilesMatcher.Tile);
        }

        public void ClearBoard()
        {
            _tileGroup.ToEntityList().ForEach(tile => tile.flagDestroy = true);
        }

        public void SetBoardFalling()
        {
            _tileGroup.ToEntityList().ForEach(tile => tile.isFalling = true);
        }

        /// <summary>
        /// Adds a rebuild marker entity, then fills a square of cells on each axis, from
        /// tileDestroyDistance behind the player to boardSize - 1 ahead. For a player at (10, 10)
        /// with distance 2 and size 8, that is x and y from 8 to 17.
        /// </summary>
        public void RebuildBoard()
        {
            _contexts.core.CreateEntity().isRebuildBoard = true;
            var playerPosX = _contexts.core.playerEntity.tileCoords.x;
            var playerPosY = _contexts.core.playerEntity.tileCoords.y;

            for (var i = playerPosX - _boardConfig.tileDestroyDistance; i < playerPosX + _boardConfig.boardSize; i++)
            for (var j = playerPosY - _boardConfig.tileDestroyDistance; j < playerPosY + _boardConfig.boardSize; j++)
            {
                var tile = _tileIndex.Get(i, j);
                // A live tile is kept. A missing cell, or one whose tile is flagged for
                // destruction or is falling, gets a fresh tile, so the area has no gap.
                if (tile != null && tile.flagDestroy == false && tile.isFalling == false)
                {
                    continue;
                }

                CreateEmptyTile(i, j);
            }
        }

        public TilesEntity CreateEmptyTile(float x, float z)
        {
            var tile = _contexts.tiles.CreateEntity();
            tile.isTile = true;
            tile.AddPosition(new Vector3(x, _tileAnimationParams.appearY, z));
            tile.AddTileCoords((int) x, (int) z);
            tile.AddTileGenerationPhase(TileGenerationPhase.New);
            return tile;
        }

        public void CreateEmptyTiles(int sizeX, int sizeY)
        {
            for (var i = -(_boardConfig.tileDestroyDistance); i < sizeX; i++)
            for (var j = -(_boardConfig.tileDestroyDistance); j < sizeY; j++)
            {
                var tile = _tileIndex.Get(i, j);
                if (tile != null && tile.flagDestroy == false && tile.isFalling == false)
                {
                    continue;
                }

                CreateEmptyTile(i, j);
            }
        }

        /// <summary>
        /// Returns zero when either position has no indexed tile. Otherwise returns the difference
        /// between the two tile positions with its height dropped.
        /// </summary>
        public Vector3 Get2DVectorBetweenTilesOnPositions(Vector3 fromTilePositon, Vector3 toTilePosition)
        {
            var from = _tileIndex.Get(fromTilePositon);
            var to = _tileIndex.Get(toTilePosition);

            if (from == null)
            {
                return Vector3.zero;
            }

            if (to == null)
            {
                return Vector3.zero;
            }

            var direction = to.position.value - from.position.value;
            return new Vector3(direction.x, 0f, direction.z);
        }

        /// <summary>
        /// Example with tileSize 2: (3.1, 0, -4.9) divides to (1.55, -2.45), which rounds to (2,
        /// -2).
        /// </summary>
        public Vector2Int GetTileCoords(Vector3 position)
        {
            return new Vector2Int(Mathf.RoundToInt(position.x / _boardConfig.tileSize),
                Mathf.RoundToInt(position.z / _boardConfig.tileSize));
        }

        /// <summary>
        /// Uses the indexed neighbour's exact position when one exists. Otherwise it builds a
        /// position from the rounded grid coordinates of the current position plus the direction
        /// scaled by tileSize.
        /// </summary>
        public Vector3 GetAdjentTilePosition(Vector3 currentPosition, Vector3 direction)
        {
            var nextTile = _tileIndex.Get(currentPosition + direction * _boardConfig.tileSize);
            if (nextTile != null)
            {
                return _tileIndex.Get(currentPosition + direction * _boardConfig.tileSize).position.value;
            }

            var tileCoords = GetTileCoords(currentPosition);
            return direction * _boardConfig.tileSize + new Vector3(tileCoords.x, 0f, tileCoords.y);
        }

        public TilesEntity GetAdjentTile(TilesEntity tile, Vector3 direction)
        {
            var adjentTilePosition = tile.position.value + direction * _boardConfig.tileSize;
            return _tileIndex.Get(adjentTilePosition);
        }

        public void PrepareBoardWithTileset(bool isFullBoard)
        {
            var biome = _contexts.meta.startingBiome.value;

            var spawnTileset = new Vector3(-1, 0, -1);

            var tileset = biome.tilesets.Find(b => b.isBonfire);
            _tilesetService.SpawnTilesetInstance(spawnTileset, tileset);

            var boardX = 0;
            var boardY = 0;

            if (isFullBoard)
            {
                boardX = boardY = _boardConfig.boardSize;
            }
            else
            {
                // CreateEmptyTiles stops before its bound, so the partial board covers cells from
                // -tileDestroyDistance up to the preview size minus two on each axis. A 5 by 4
                // preview passes 4 and 3.
                var tilesetSize = tileset.GetPreviewSize();
                boardX = tilesetSize.x - 1;
                boardY = tilesetSize.y - 1;
            }
            CreateEmptyTiles(boardX, boardY);
        }
    }
}
