/*
 * Allows spawning only near the player: the Manhattan distance between the player's tile, shifted
 * by boardSize on both axes, and the candidate position's x and z must be at most maxOffset.
 */
using UnityAtoms;
using UnityEngine;
using Zenject;

namespace Zalvevex.Board {
    [CreateAssetMenu(menuName = "Spawn Condition/Centered")]
    public class CenteredSpawnCondition : SpawnCondition {
        public int maxOffset;

        [Inject] BoardConfig _boardConfig;

        public override bool CanSpawn(ScriptableObject config, Vector3 position) {
            // Example: player tile (2,3), boardSize 5, position (8,0,9) gives |7-8| + |8-9| = 2,
            // which passes for maxOffset 2 or more.
            return Mathf.Abs(_contexts.core.playerEntity.tileCoords.x + _boardConfig.boardSize - (int)position.x) +
                   Mathf.Abs(_contexts.core.playerEntity.tileCoords.y + _boardConfig.boardSize - (int)position.z) <=
                   maxOffset;
        }
    }
}
