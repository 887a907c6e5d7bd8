/*
 * Allows spawning only within a range of hours, taken from UnbiasedTime when Init runs; CanSpawn
 * returns that cached answer without reading the clock again.
 */
using UnityAtoms;
using UnityEngine;

namespace Zalvevex.Board {
    [CreateAssetMenu(menuName = "Spawn Condition/Current Time")]
    public class CurrentTimeSpawnCondition : SpawnCondition {
        public int minHour;
        public int maxHour;

        bool _canSpawn;

        /// <summary>
        /// The hour is read once, so a session that crosses maxHour keeps its earlier answer until
        /// Init runs again.
        /// </summary>
        public override void Init() {
            var currentHour = UnbiasedTime.Instance.Now().Hour;
            // MIN AND MAX HOURS CAN BE LESS 
            // example: min hour = 23 | max hour = 6
            // valid hours: 23, 0, 1, .... 5, 6
            if (minHour < maxHour) {
                _canSpawn = currentHour >= minHour && currentHour < maxHour;
            } else {
                // With minHour equal to maxHour, for example 5 and 5, this branch is true for
                // every hour.
                _canSpawn = currentHour >= minHour || currentHour < maxHour;
            }
        }

        public override bool CanSpawn(ScriptableObject config, Vector3 position) {
            return _canSpawn;
        }
    }
}
