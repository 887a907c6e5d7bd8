/*
 * Attaches newly generated tiles to tileset instances that already cover them. Each tile entering
 * the New generation phase is tested against every tileset instance entity and adopted by the
 * first whose footprint contains it. The tile is then advanced to TilesetChildrenDone, even when
 * no tileset claims it, so each tile passes through this system once.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;
using Zenject;

namespace Zalvevex.Board
{
    public class AddExistingChildrenSystem : ReactiveSystem<TilesEntity>
    {
        private readonly IGroup<TilesEntity> _tilesetGroup;

        [Inject] private readonly TilesetSpawnService _spawnService;

        public AddExistingChildrenSystem(Contexts contexts) : base(contexts.tiles)
        {
            _tilesetGroup = contexts.tiles.GetGroup(TilesMatcher.TilesetInstance);
        }

        protected override ICollector<TilesEntity> GetTrigger(IContext<TilesEntity> context)
        {
            return context.CreateCollector(TilesMatcher.AllOf(TilesMatcher.Tile,
                TilesMatcher.TileGenerationPhase));
        }

        protected override bool Filter(TilesEntity entity)
        {
            // The collector only guarantees that both components exist; checking the phase value
            // keeps tiles already past New from being processed again.
            return entity.isTile &&
                   entity.hasTileGenerationPhase &&
                   entity.tileGenerationPhase.value == TileGenerationPhase.New;
        }

        protected override void Execute(List<TilesEntity> entities)
        {
            foreach (var entity in entities)
            {
                AddChildren(entity);
                MarkDone(entity);
            }
        }

        private void MarkDone(TilesEntity tilesEntity)
        {
            tilesEntity.ReplaceTileGenerationPhase(TileGenerationPhase.TilesetChildrenDone);
        }

        private void AddChildren(TilesEntity tileEntity)
        {
            foreach (TilesEntity entity in _tilesetGroup)
            {
                CheckTile(tileEntity, entity);
            }
        }

        private void CheckTile(TilesEntity tileEntity, TilesEntity tilesetEntity)
        {
            var tilesetInstance = tilesetEntity.tilesetInstance;

            Vector3 localPos = tileEntity.position.value - tilesetInstance.origin;
            // The offset is rounded in x and z without dividing by tile size; a tile at (5,0,3)
            // under a tileset origin of (3,0,1) maps to cell (2,2).
            Vector2Int relativePosition = new Vector2Int(Mathf.RoundToInt(localPos.x), Mathf.RoundToInt(localPos.z));

            if (relativePosition.x < 0 ||
                relativePosition.y < 0 ||
                relativePosition.x >= tilesetInstance.tileset.size.x ||
                relativePosition.y >= tilesetInstance.tileset.size.y)
            {
                return;
            }

            // Once a tile has a parent, later tilesets in the group are skipped, so where
            // footprints overlap, the first instance iterated keeps the tile.
            if (tileEntity.hasTilesetChild)
            {
                return;
            }

            _spawnService.SpawnChild(tileEntity, tilesetEntity, relativePosition);
        }
    }
}
