/*
 * Links a tile entity to the tileset that covers it and copies the tile type from the tileset
 * layout at that cell. Also creates new tileset instance entities anchored at ground level.
 */
using UnityEngine;
using Zenject;

namespace Zalvevex.Board
{
    public class TilesetSpawnService
    {
        [Inject] private readonly Contexts _contexts;

        public void SpawnChild(TilesEntity tileEntity, TilesEntity tilesetEntity, Vector2Int localPos)
        {
            tileEntity.AddTilesetChild(tilesetEntity, localPos);
            Tile tile = tilesetEntity.tilesetInstance.tileset.GetTile(localPos);
            tileEntity.AddTileType(tile);
        }
        
        public void SpawnTilesetInstance(Vector3 origin, Tileset instance)
        {
            var e = _contexts.tiles.CreateEntity();
            Vector3 tileOrigin = origin;
            tileOrigin.y = 0;
            instance.Create(e, tileOrigin);
        }
    }
}
