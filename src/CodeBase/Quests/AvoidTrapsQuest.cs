/*
 * Quest asset type that uses plain QuestTierSettings tiers and the base description, which formats
 * only the goal.
 */
using UnityEngine;

namespace Zalvevex.Quests
{
    [CreateAssetMenu(menuName = "Quests/Avoid Traps Quest")]
    public class AvoidTrapsQuest : Quest
    {
        public QuestTierSettings[] tierSettings;

        public override QuestTierSettings[] GetTierSettings()
        {
            return tierSettings;
        }
    }
}
