/*
 * Quest asset type whose tiers use their own settings subclass and whose description is the base
 * goal-only format.
 */
using UnityEngine;

namespace Zalvevex.Quests
{
    [CreateAssetMenu(menuName = "Quests/Collect Coins")]
    public class CollectCoinsQuest : Quest
    {
        public CollectCoinsQuestTierSettings[] tierSettings;

        public override QuestTierSettings[] GetTierSettings()
        {
            return tierSettings;
        }
    }

    /// <summary>
    /// Adds no fields to QuestTierSettings but gives this quest's tier array its own serializable
    /// element type.
    /// </summary>
    [System.Serializable]
    public class CollectCoinsQuestTierSettings : QuestTierSettings
    {

    }
}
