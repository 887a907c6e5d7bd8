/*
 * Holds a rectangular tile layout, stored row by row, with pickups, placed objects and no-spawn
 * cells keyed by grid position, and answers lookups by cell. Create registers the tileset on a
 * tiles entity at a world position. Mirror transposes the layout and every stored position in
 * place. The comparer orders tilesets by spawn chance, highest first.
 */
using System.Collections.Generic;
using Zalvevex.Effect.Pickup;
using UnityEngine;

namespace Zalvevex.Board
{
    [CreateAssetMenu(menuName = "Tiles/Tileset")]
    public class Tileset : BoardElement
    {
        public Vector2Int size;

        public List<Tile> tiles;
        public List<TilesetPickup> pickups;
        public List<Vector2Int> dontSpawnTiles;
        public List<TilesetObject> tilesetObjects;

        [Header("Leave blank if the whole tileset should be displayed on MainMenu")]
        public Vector2Int previewSize;

        public bool isBonfire;
        public bool isPreview;

        public Tile GetTile(int x, int y)
        {
            // Row-major index: with size (4,3), cell (1,2) maps to 2*4+1 = 9.
            int index = y * size.x + x;

            // Returns null when the index runs past the stored tiles.
            if (index >= tiles.Count)
            {
                return null;
            }
            
            return tiles[y * size.x + x];
        }

        public Vector2Int GetPreviewSize()
        {
            // A zero preview size means the whole tileset is previewed.
            return previewSize == Vector2Int.zero ? size : previewSize;
        }

        public Tile GetTile(Vector2Int pos)
        {
            return GetTile(pos.x, pos.y);
        }

        public BasicPickup GetPickup(Vector2Int pos)
        {
            // Linear scan that returns the first pickup at this position.
            foreach (TilesetPickup p in pickups)
            {
                if (p.pos == pos)
                {
                    return p.pickup;
                }
            }

            return null;
        }

        public BoardElement GetObject(Vector2Int pos)
        {
            // Linear scan that returns the first object at this position.
            foreach (TilesetObject o in tilesetObjects)
            {
                if (o.pos == pos)
                {
                    return o.tilesetObject;
                }
            }

            return null;
        }

        public bool IsDontSpawn(Vector2Int pos)
        {
            foreach (Vector2Int v in dontSpawnTiles)
            {
                if (v == pos)
                {
                    return true;
                }
            }

            // Cells holding a pickup also count as no-spawn.
            foreach (TilesetPickup tsp in pickups)
            {
                if (tsp.pos == pos)
                {
                    return true;
                }
            }

            return false;
        }

        public override void Create(Entitas.IEntity entity, Vector3 position, bool forced = false)
        {
            base.Create(entity, position, forced);
            // The entity is assumed to be a TilesEntity.
            var tilesEntity = entity as TilesEntity;
            tilesEntity.AddTilesetInstance(position, this);
        }

        public void Mirror()
        {
            // Size is swapped before rebuilding, so size.x now holds the old height and size.y the
            // old width.
            size = new Vector2Int(size.y, size.x);

            var mirroredTiles = new List<Tile>();
            for (int i = 0; i < tiles.Count; i++)
            {
                // Transposes the tiles: with old size (3,2), new i=1 is new cell (1,0) and reads
                // old index 1*3+0 = 3, the old cell (0,1).
                mirroredTiles.Add(tiles[(i % size.x) * size.y + (i / size.x)]);
            }

            tiles = mirroredTiles;

            for (int i = 0; i < dontSpawnTiles.Count; i++)
            {
                dontSpawnTiles[i] = new Vector2Int(dontSpawnTiles[i].y, dontSpawnTiles[i].x);
            }

            for (int i = 0; i < pickups.Count; i++)
            {
                var pickup = pickups[i];
                pickup.pos = new Vector2Int(pickup.pos.y, pickup.pos.x);
                // Writes the copy back so the change sticks if the element is a value type.
                pickups[i] = pickup;
            }

            for (int i = 0; i < tilesetObjects.Count; i++)
            {
                var tilesetObject = tilesetObjects[i];
                tilesetObject.pos = new Vector2Int(tilesetObject.pos.y, tilesetObject.pos.x);
                tilesetObjects[i] = tilesetObject;
            }
        }
    }

    public class TilesetComparer : Comparer<Tileset>
    {
        public override int Compare(Tileset x, Tileset y)
        {
            // Arguments are swapped, so higher spawn chance sorts first.
            return y.spawnChance.CompareTo(x.spawnChance);
        }
    }
}
