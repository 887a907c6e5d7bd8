/*
 * Allows spawning once the player's level, truncated to an int, reaches the configured level.
 */
using UnityAtoms;
using UnityEngine;

namespace Zalvevex.Board {
    [CreateAssetMenu(menuName = "Spawn Condition/Level")]
    public class LevelSpawnCondition : SpawnCondition {
        public int level;

        public override bool CanSpawn(ScriptableObject config, Vector3 position) {
            return (int) _contexts.core.playerEntity.level.value >=
                   level;
        }
    }
}
