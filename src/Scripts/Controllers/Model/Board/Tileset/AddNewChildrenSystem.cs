/*
 * When a tileset instance appears, attaches the tiles that already exist along its first row and
 * first column. Each tile is found by world position through the tile position index. Cells
 * farther in are left to tiles created later, which AddExistingChildrenSystem claims when they
 * enter the New phase.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;
using Zenject;

namespace Zalvevex.Board
{
    public class AddNewChildrenSystem : ReactiveSystem<TilesEntity>
    {
        [Inject] private readonly TilePositionIndex _tileIndex;
        [Inject] private readonly TilesetSpawnService _spawnService;
        [Inject] private readonly BoardConfig _boardConfig;

        public AddNewChildrenSystem(Contexts contexts) : base(contexts.tiles)
        {
        }

        protected override ICollector<TilesEntity> GetTrigger(IContext<TilesEntity> context)
        {
            return context.CreateCollector(TilesMatcher.TilesetInstance);
        }

        protected override bool Filter(TilesEntity entity)
        {
            return entity.hasTilesetInstance;
        }

        protected override void Execute(List<TilesEntity> entities)
        {
            foreach (var entity in entities)
            {
                AddChildren(entity);
            }
        }

        private void AddChildren(TilesEntity tilesetEntity)
        {
            var tilesetInstance = tilesetEntity.tilesetInstance;
            var size = tilesetInstance.tileset.size;
            
            for (int i = 0; i < size.x; i++)
            {
                AddChild(tilesetEntity, new Vector2Int(i, 0));
            }

            // Starts at 1 because the row loop already handled cell (0,0).
            for (int j = 1; j < size.y; j++)
            {
                AddChild(tilesetEntity, new Vector2Int(0, j));
            }
        }

        private void AddChild(TilesEntity tilesetEntity, Vector2Int localPos)
        {
            Vector3 origin = tilesetEntity.tilesetInstance.origin;
            
            // Local cells are scaled by tile size into world space; origin (4,0,6), cell (2,0) and
            // tileSize 1 give (6,0,6).
            TilesEntity tileEntity = _tileIndex.Get(origin + new Vector3(localPos.x, 0, localPos.y) * _boardConfig.tileSize);
            // A cell with no tile yet, or whose tile already belongs to a tileset, is skipped.
            if (tileEntity == null || tileEntity.hasTilesetChild)
            {
                return;
            }

            _spawnService.SpawnChild(tileEntity, tilesetEntity, localPos);
        }
    }
}
