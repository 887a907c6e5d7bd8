/*
 * Places a tileset on the board: its world origin and the tileset asset.
 */
using UnityEngine;

namespace Zalvevex.Board
{
    [Tiles]
    public class TilesetInstanceComponent : Entitas.IComponent
    {
        public Vector3 origin;

        public Tileset tileset;
    }
}
