/*
 * Quest asset type with plain QuestTierSettings tiers and the base goal-only description.
 */
using UnityEngine;

namespace Zalvevex.Quests
{
    [CreateAssetMenu(menuName = "Quests/Trap Kills")]
    public class TrapKillsQuest : Quest
    {
        public QuestTierSettings[] tierSettings;

        public override QuestTierSettings[] GetTierSettings()
        {
            return tierSettings;
        }
    }
}
