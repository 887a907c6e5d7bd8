/*
 * Combines several spawn conditions: spawning is allowed only if every child allows it, and a
 * spawn is reported to every child.
 */
using System.Collections.Generic;
using UnityAtoms;
using UnityEngine;
using Zenject;

namespace Zalvevex.Board {
    [CreateAssetMenu(menuName = "Spawn Condition/Composite")]
    public class CompositeSpawnCondition : SpawnCondition {
        public List<SpawnCondition> conditions = new List<SpawnCondition>();

        public override bool CanSpawn(ScriptableObject config, Vector3 position) {
            foreach (var c in conditions) {
                // Stops at the first refusal; an empty list allows spawning.
                if (!c.CanSpawn(config, position))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Each child is told about the spawn, including children whose Spawned does nothing.
        /// </summary>
        public override void Spawned(ScriptableObject config, Vector3 position) {
            foreach (var c in conditions) {
                c.Spawned(config, position);
            }
        }
    }
}
