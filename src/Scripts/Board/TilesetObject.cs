/*
 * Serializable pairing of grid coordinates with a board element placed there.
 */
using System;
using UnityEngine;

namespace Zalvevex.Board
{
    [Serializable]
    public struct TilesetObject
    {
        public Vector2Int pos;
        public BoardElement tilesetObject;
    }
}
