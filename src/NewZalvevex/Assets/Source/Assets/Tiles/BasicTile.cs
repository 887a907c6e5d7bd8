/*
 * Tile asset with only the base behaviour: it adds its prefab and reports itself as safe.
 */
using UnityEngine;

namespace Zalvevex.Board
{
    [CreateAssetMenu(menuName = "Tiles/Basic Tile")]
    public class BasicTile : Tile
    {
    }
}
