/*
 * Quest asset type whose tiers can carry a Condition that must hold, together with the level gate,
 * for the tier to be available.
 */
using Zalvevex.Conditions;
using UnityEngine;
using Zalvevex.Combat;

namespace Zalvevex.Quests
{
    [CreateAssetMenu(menuName = "Quests/Unlock Biome Quest")]
    public class UnlockBiomeQuest : Quest
    {
        public UnlockBiomeQuestTierSettings[] tierSettings;

        public override QuestTierSettings[] GetTierSettings()
        {
            return tierSettings;
        }
    }

    [System.Serializable]
    public class UnlockBiomeQuestTierSettings : QuestTierSettings
    {
        public Condition condition;

        protected override bool IsConditionFulfilled()
        {
            // A tier without a condition counts as fulfilled and is gated only by player level.
            return condition == null || condition.IsFulfilled();
        }
    }
}
