/*
 * Allows spawning only where the tile can be reached: the diagonal tile behind it (left and back)
 * must be a valid path, along with at least one of the left or back neighbours.
 */
using UnityEngine;
using Zenject;

namespace Zalvevex.Board {
    [CreateAssetMenu(menuName = "Spawn Condition/Reachable")]
    public class ReachableSpawnCondition : SpawnCondition {
        [Inject] TilePositionIndex _tilesPositionIndex;

        public override bool CanSpawn(ScriptableObject config, Vector3 position) {
            var leftNeighbour = _tilesPositionIndex.Get(position + Vector3.left);
            var backtNeighbour = _tilesPositionIndex.Get(position + Vector3.back);
            var tileBehind = _tilesPositionIndex.Get(position + Vector3.left + Vector3.back);

            // Missing tiles count as blocked, so positions at the board edge with no tiles behind
            // them are refused.
            return tileBehind != null
                   && tileBehind.isValidPath
                   && ((leftNeighbour != null && leftNeighbour.isValidPath)
                       || (backtNeighbour != null && backtNeighbour.isValidPath));
        }
    }
}
