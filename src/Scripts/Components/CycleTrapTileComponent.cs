/*
 * Tile component pointing to the cycle trap asset the entity was created from.
 */
using UnityEngine;

namespace Zalvevex.Traps
{
    [Tiles]
    public class CycleTrapTileComponent : Entitas.IComponent
    {
        public CycleTrapTile instance;
    }
}
