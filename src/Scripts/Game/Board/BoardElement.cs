/*
 * Base asset for things that can be placed on the board. An optional SpawnCondition gates
 * placement together with a random chance roll, and creation reports the spawn back to the
 * condition so that stateful conditions can update their tracking.
 */
using System;
using DG.Tweening;
using Entitas;
using Entitas.Unity;
using Zalvevex.Common;
using Strict;
using UnityEngine;
using Random = UnityEngine.Random;
using UnityEngine.Serialization;
using Zenject;

namespace Zalvevex.Board {
    public abstract class BoardElement : ScriptableObject {
        public SpawnCondition spawnCondition;
        public float spawnChance;
        
        /// <summary>
        /// Passes when there is no condition or the condition allows it, and the roll succeeds; for
        /// example, spawnChance 0.25 with Random.value 0.3 fails, and ignoreChance skips the roll.
        /// </summary>
        public bool CanSpawn(Vector3 position, bool ignoreChance = false) {
            return (spawnCondition == null || spawnCondition.CanSpawn(this, position))
                   && (ignoreChance || Random.value <= spawnChance);
        }

        public virtual void Create(IEntity entity, Vector3 position, bool forced = false) {
            // Forced creations are not reported, so they do not count toward limits or distance
            // intervals.
            if (!forced && spawnCondition != null)
                spawnCondition.Spawned(this, position);
        }
    }
}
