/*
 * Quest asset type with plain QuestTierSettings tiers; its description comes from the base class
 * and formats only the goal.
 */
using UnityEngine;

namespace Zalvevex.Quests
{
    [CreateAssetMenu(menuName = "Quests/Catch Pickup Dropping NPC")]
    public class CatchPickupDroppingNPCQuest : Quest
    {
        public QuestTierSettings[] tierSettings;

        public override QuestTierSettings[] GetTierSettings()
        {
            return tierSettings;
        }
    }
}
