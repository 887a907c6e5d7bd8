/*
 * Quest asset type whose tiers each name a BasicDestructible. Its description combines a
 * configurable localization key, the tier's destructible name and the goal.
 */
using System.Linq;
using Zalvevex.Board;
using UnityEngine;

namespace Zalvevex.Quests
{
    [CreateAssetMenu(menuName = "Quests/Destructible")]
    public class DestructibleQuest : Quest
    {
        public string questDesc;
        public DestructibleQuestTierSettings[] tierSettings;

        public override QuestTierSettings[] GetTierSettings()
        {
            return tierSettings;
        }

        /// <summary>
        /// The tier argument is matched against questId. Placeholder {0} receives the
        /// destructible's localized name and {1} receives the goal.
        /// </summary>
        public override string GetDescription(int tier, int goal, string[] parameters)
        {
            string text = _localization.GetLocalizedText(questDesc);
            string destroyableName = _localization.GetLocalizedText(GetDestructibleType(tier).locString);
            return string.Format(text, destroyableName, goal);
        }

        public BasicDestructible GetDestructibleType(int tier)
        {
            // First throws when no tier has this questId.
            return tierSettings.First(ts => ts.questId == tier).type;
        }
    }

    [System.Serializable]
    public class DestructibleQuestTierSettings : QuestTierSettings
    {
        public BasicDestructible type;
    }
}
