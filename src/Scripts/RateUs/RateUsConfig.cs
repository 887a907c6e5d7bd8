/*
 * Editor asset of rate-us thresholds. RemoteSettingsSystem overwrites each field at runtime when a
 * matching remote key exists.
 */
using UnityEngine;

namespace Zalvevex.RateUs
{
    [CreateAssetMenu(menuName = "Rate Us/Config")]
    public class RateUsConfig : ScriptableObject
    {
        public int delayBeforeNextRateUs;
        public int minCoinsCollected;
        public int minDistance;
        public int minExpGained;
        public int minMetaLevel;
    }
}
