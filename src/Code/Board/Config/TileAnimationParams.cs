/*
 * Tile animation settings asset whose one value is appearY.
 */
using UnityEngine;

namespace Zalvevex.Board
{
    [CreateAssetMenu(menuName = "Config/Tile Animation Params")]
    public class TileAnimationParams : ScriptableObject
    {
        public float appearY;
    }
}
