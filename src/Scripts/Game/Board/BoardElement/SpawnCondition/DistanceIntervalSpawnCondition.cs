/*
 * Spaces out spawns along the diagonal distance x + z: after a spawn it stores the threshold
 * position.x + position.z + distanceInterval in a unique meta dictionary, keyed by the config or
 * by this condition, and later spawns must lie beyond that threshold.
 */
using System.Collections.Generic;
using UnityAtoms;
using UnityEngine;
using Zenject;

namespace Zalvevex.Board
{
    [CreateAssetMenu(menuName = "Spawn Condition/Distance Interval")]
    public class DistanceIntervalSpawnCondition : SpawnCondition
    {
        public int distanceInterval;
        [Tooltip("Condition - Objects with same Condition\nObject    - Objects of same Type")]
        public RelatedGroup relatedGroup;

        public override void Init()
        {
            _contexts.meta.ReplaceDistanceIntervalSpawnCondition(new Dictionary<ScriptableObject, int>());
        }

        public override bool CanSpawn(ScriptableObject config, Vector3 position)
        {
            // With no recorded spawn for this key yet, spawning is allowed.
            if (!_contexts.meta.distanceIntervalSpawnCondition.values.TryGetValue(relatedGroup == RelatedGroup.Object ? (ScriptableObject) config : this, out var distance))
                return true;

            // Strictly greater; a position exactly at the threshold is refused.
            return position.x + position.z > distance;
        }

        public override void Spawned(ScriptableObject config, Vector3 position)
        {
            // Example: a spawn at x 10, z 4 with interval 6 stores 20, so the next one needs x + z
            // above 20.
            _contexts.meta.distanceIntervalSpawnCondition.values[relatedGroup == RelatedGroup.Object ? (ScriptableObject) config : this] = (int)(position.x + position.z + distanceInterval);
        }
    }
}
