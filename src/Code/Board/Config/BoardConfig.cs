/*
 * Board settings asset bound by the installer and read by the board service, the position indexes
 * and the safe path systems.
 */
using UnityEngine;

namespace Zalvevex.Board
{
    [CreateAssetMenu(menuName = "Config/Board Config")]
    public class BoardConfig : ScriptableObject
    {
        public int boardSize;

        public int safeZoneSize;

        public int minSafeTileCount;

        /// <summary>
        /// World units per grid cell. Coordinates are a world position divided by this value and
        /// rounded.
        /// </summary>
        public float tileSize;

        public float tileInputBoundaryOffset;

        public int tileDestroyDistance;

        public int blendDistance;

        public int safeZoneSizeAfterRevive;

        public int minSafeTileCountAfterRevive;

        public int minTileRowIndex;
    }
}
