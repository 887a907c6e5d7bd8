/*
 * Asset holding combat world UI prefabs; AddOrUpdateLevelViewSystem pools levelViewPrefab to build
 * level labels.
 */
using UnityEngine;

namespace Zalvevex.Combat
{
    [CreateAssetMenu(menuName = "Config/Combat ui")]
    public class CombatUIConfig : ScriptableObject
    {
        public GameObject levelViewPrefab;
        public GameObject expGainedForKillLabelPrefab;
        public GameObject coinDroppedPrefab;
    }
}
