/*
 * Serializable pairing of grid coordinates with a pickup placed there.
 */
using System;
using Zalvevex.Effect.Pickup;
using UnityEngine;

namespace Zalvevex.Board
{
    [Serializable]
    public struct TilesetPickup
    {
        public Vector2Int pos;
        public BasicPickup pickup;
    }
}
