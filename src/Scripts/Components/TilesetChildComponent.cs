/*
 * Links a tile entity to its tileset entity and its cell inside it.
 */
using UnityEngine;

namespace Zalvevex.Board
{
    [Tiles]
    public class TilesetChildComponent : Entitas.IComponent
    {
        public TilesEntity parent;
        public Vector2Int localPos;
    }
}
