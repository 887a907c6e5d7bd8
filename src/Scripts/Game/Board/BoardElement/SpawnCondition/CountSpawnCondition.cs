/*
 * Limits how many times something spawns. Counts live in one unique meta component dictionary,
 * keyed either by the spawned config asset or by this condition asset, depending on relatedGroup.
 * CanSpawn compares the count with countLimit, and Spawned increments it.
 */
using System.Collections.Generic;
using UnityAtoms;
using UnityEngine;
using Zenject;

namespace Zalvevex.Board
{
    [CreateAssetMenu(menuName = "Spawn Condition/Count")]
    public class CountSpawnCondition : SpawnCondition
    {
        public int countLimit;
        [Tooltip("Condition - Objects with same Condition\nObject    - Objects of same Type")]
        public RelatedGroup relatedGroup;

        public override void Init()
        {
            // Every CountSpawnCondition asset replaces the same unique component, so the counts
            // start empty after each Init.
            _contexts.meta.ReplaceCountSpawnCondition(new Dictionary<ScriptableObject, int>());
        }

        public override bool CanSpawn(ScriptableObject config, Vector3 position)
        {
            var count = 0;
            if (_contexts.meta.hasCountSpawnCondition)
                _contexts.meta.countSpawnCondition.values.TryGetValue(relatedGroup == RelatedGroup.Object ? (ScriptableObject) config : this, out count);
            // Example: countLimit 3 allows spawns while the count is 0, 1 or 2 and refuses at 3; a
            // limit of 0 never allows one.
            return countLimit > count;
        }

        public override void Spawned(ScriptableObject config, Vector3 position)
        {
            var count = 0;
            // Unlike CanSpawn, this expects the component to exist, as Init creates it.
            _contexts.meta.countSpawnCondition.values.TryGetValue(relatedGroup == RelatedGroup.Object ? (ScriptableObject) config : this, out count);
            _contexts.meta.countSpawnCondition.values[relatedGroup == RelatedGroup.Object ? (ScriptableObject) config : this] = count + 1;
        }
    }
}
