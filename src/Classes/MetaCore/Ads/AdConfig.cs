/*
 * Tuning values read by AdFlowController: a minimum round score, a round count, and two time gaps
 * in seconds between interstitials.
 */
namespace Zalvevex {
    using UnityEngine;

    [CreateAssetMenu(menuName = "Config/Ads Config")]
    public class AdConfig : ScriptableObject {
        public int minScoreToShowInterstitials;
        public int minGamesBetweenIntestitials;
        public int minTimeBetweenInterstitials;
        public int firstRunMinTimeBetweenInterstitials;
    }
}
