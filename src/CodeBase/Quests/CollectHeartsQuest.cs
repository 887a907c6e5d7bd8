/*
 * Quest asset, created from the Quests menu, whose tiers each hold a condition.
 */
using Zalvevex.Conditions;
using UnityEngine;

namespace Zalvevex.Quests
{
    [CreateAssetMenu(menuName = "Quests/Collect Hearts")]
    public class CollectHeartsQuest : Quest
    {
        public CollectHeartsQuestTierSettings[] tierSettings;

        /// <summary>
        /// Array covariance lets the derived array be returned as is, with no copy.
        /// </summary>
        public override QuestTierSettings[] GetTierSettings()
        {
            return tierSettings;
        }
    }

    [System.Serializable]
    public class CollectHeartsQuestTierSettings : QuestTierSettings
    {
        public Condition condition;
    }
}
