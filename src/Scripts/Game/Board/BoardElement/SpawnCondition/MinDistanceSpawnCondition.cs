/*
 * Allows spawning at or beyond a minimum diagonal distance x + z, measured from the origin or,
 * with fromBiomeStart, from the current biome's start distance.
 */
using UnityAtoms;
using UnityEngine;

namespace Zalvevex.Board
{
    [CreateAssetMenu(menuName = "Spawn Condition/Min Distance")]
    public class MinDistanceSpawnCondition : SpawnCondition
    {
        public int minDistance;
        public bool fromBiomeStart;

        public override bool CanSpawn(ScriptableObject config, Vector3 position)
        {
            // Example: start distance 50, position x + z = 58 and minDistance 8 passes.
            if (fromBiomeStart)
                return position.x + position.z - _contexts.meta.currentBiome.startDistance >= minDistance;
            
            return position.x + position.z >= minDistance;
        }
    }
}
