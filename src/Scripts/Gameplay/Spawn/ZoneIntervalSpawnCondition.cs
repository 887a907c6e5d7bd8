/*
 * Spawn rule that keeps each new spawn a minimum Manhattan distance, measured on the x and z axes,
 * from earlier spawns. CanSpawn checks a candidate position against the recorded positions, and
 * Spawned records an accepted one while pruning records the player has left behind. The records
 * are kept in the meta context, not on the asset. Global mode uses one shared list of zones, and
 * the other modes use a dictionary of position lists keyed per group. Init must run before either
 * method, because both read those meta components.
 */
using System;
using System.Collections.Generic;
using Entitas;
using UnityEngine;
using Zenject;

namespace Zalvevex.Board
{
    [CreateAssetMenu(menuName = "Spawn Condition/Zone Interval")]
    public class ZoneIntervalSpawnCondition : SpawnCondition
    {
        /// <summary>
        /// Supplies tileDestroyDistance, the distance behind the player beyond which stored records
        /// are dropped.
        /// </summary>
        [Inject] private readonly BoardConfig _boardConfig;
        /// <summary>
        /// Minimum Manhattan distance in the x/z plane; a spacing exactly equal to range still
        /// blocks a spawn.
        /// </summary>
        public int range;

        [Tooltip("Global    - All Objects with \"Global\"\nCondition - Objects with same Condition\nObject    - Objects of same Type")]
        public RelatedGroupWithGlobal relatedGroup;
        
        /// <summary>
        /// Scratch lists, reused on each Spawned call, that collect records to remove, because a
        /// list can't be changed while it is being enumerated.
        /// </summary>
        private List<NoSpawnZone> tempNoSpawnZoneList = new List<NoSpawnZone>();
        private List<Vector3> tempVector3List = new List<Vector3>();

        public ZoneIntervalSpawnCondition()
        {
        }

        /// <summary>
        /// Replaces both meta components with new empty collections, so every zone and position
        /// recorded before is forgotten.
        /// </summary>
        public override void Init()
        {
            _contexts.meta.ReplaceGlobalZoneIntervalSpawnCondition(new List<NoSpawnZone>());
            _contexts.meta.ReplaceZoneIntervalSpawnCondition(new Dictionary<ScriptableObject, List<Vector3>>());
        }

        public override bool CanSpawn(ScriptableObject config, Vector3 position)
        {
            switch (relatedGroup)
            {
                case RelatedGroupWithGlobal.Global:
                    return CheckGlobalCondition(position);
                default:
                    // Object mode keys the history by the spawned config, so only objects of the
                    // same type keep their distance from each other; Condition mode keys it by
                    // this asset, so all objects using it share one history.
                    var groupKey = relatedGroup == RelatedGroupWithGlobal.Object ? config : (ScriptableObject) this;
                    return CheckGroupCondition(groupKey, position);
            }
        }

        private bool CheckGlobalCondition(Vector3 position)
        {
            // The larger of the two ranges applies, so a wide zone left by another global
            // condition also blocks this one. Example: range 2, a stored zone at (0,0,0) with
            // range 4, and a candidate at (3,0,1) give 3+1=4, which is within max(4,2)=4, so the
            // spawn is refused.
            foreach (var noSpawnZone in _contexts.meta.globalZoneIntervalSpawnCondition.values)
            {
                if (Mathf.Abs(position.x - noSpawnZone.position.x) +
                    Mathf.Abs(position.z - noSpawnZone.position.z) <=
                    Mathf.Max(noSpawnZone.range, range))
                    return false;
            }

            return true;
        }

        private bool CheckGroupCondition(ScriptableObject groupKey, Vector3 position)
        {
            // A group with no history yet has nothing to collide with.
            if (!_contexts.meta.zoneIntervalSpawnCondition.values.TryGetValue(groupKey, out var previousPositions))
                return true;
            
            foreach (var previousPosition in previousPositions)
            {
                // Only this condition's range counts here, unlike in the global check. Example:
                // range 5, previous position (1,0,1) and candidate (3,0,4) give 2+3=5, so the
                // spawn is refused.
                if (Mathf.Abs(position.x - previousPosition.x) +
                    Mathf.Abs(position.z - previousPosition.z) <=
                    range)
                    return false;
            }

            return true;
        }

        public override void Spawned(ScriptableObject config, Vector3 position)
        {
            switch (relatedGroup)
            {
                case RelatedGroupWithGlobal.Global:
                    UpdateGlobalCondition(position);
                    break;
                default:
                    var groupKey = relatedGroup == RelatedGroupWithGlobal.Object ? config : (ScriptableObject) this;
                    UpdateCondition(groupKey, position);
                    break;
            }
        }

        private void UpdateGlobalCondition(Vector3 position)
        {
            // A zone is dropped once its far edge lies more than tileDestroyDistance behind the
            // player on x or on z. Example: player x 20, tileDestroyDistance 10, and a zone at x 5
            // with range 3 give 8 < 10, so the zone is removed.
            tempNoSpawnZoneList.Clear();
            foreach (var noSpawnZone in _contexts.meta.globalZoneIntervalSpawnCondition.values)
            {
                if (noSpawnZone.position.x + noSpawnZone.range <
                    _contexts.core.playerEntity.position.value.x - _boardConfig.tileDestroyDistance ||
                    noSpawnZone.position.z + noSpawnZone.range <
                    _contexts.core.playerEntity.position.value.z - _boardConfig.tileDestroyDistance)
                    tempNoSpawnZoneList.Add(noSpawnZone);
            }

            foreach (var toDelete in tempNoSpawnZoneList)
            {
                _contexts.meta.globalZoneIntervalSpawnCondition.values.Remove(toDelete);
            }

            // The new zone keeps this condition's range, which later global checks compare with
            // their own range.
            _contexts.meta.globalZoneIntervalSpawnCondition.values.Add(new NoSpawnZone()
            {
                position = position,
                range = range
            });
        }

        private void UpdateCondition(ScriptableObject groupKey, Vector3 position)
        {
            tempVector3List.Clear();

            // The first spawn in a group starts a new list, and the assignment at the end stores
            // that list in the dictionary.
            if (!_contexts.meta.zoneIntervalSpawnCondition.values.TryGetValue(groupKey, out var previousPositions))
                previousPositions = new List<Vector3>();

            foreach (var previousPosition in previousPositions)
            {
                // Uses the same pruning rule as the global list, with this condition's range
                // applied to every stored position.
                if (previousPosition.x + range <
                    _contexts.core.playerEntity.position.value.x -
                    _boardConfig.tileDestroyDistance ||
                    previousPosition.z + range <
                    _contexts.core.playerEntity.position.value.z - _boardConfig.tileDestroyDistance)
                    tempVector3List.Add(previousPosition);
            }

            foreach (var toDelete in tempVector3List)
            {
                // List.Remove drops one matching entry per call; a position stored twice is also
                // collected twice above, so both copies go.
                previousPositions.Remove(toDelete);
            }

            previousPositions.Add(position);
            _contexts.meta.zoneIntervalSpawnCondition.values[groupKey] = previousPositions;
        }
    }
}
