/*
 * Quest asset type whose tiers each name a Biome. The description uses a fixed localization key,
 * the goal and the tier's localized biome name, looked up by matching the tier against questId.
 */
using System.Linq;
using Zalvevex.Board;
using UnityEngine;

namespace Zalvevex.Quests
{
    [CreateAssetMenu(menuName = "Quests/Pass Distance in Biome")]
    public class PassDistanceInBiomeQuest : Quest
    {
        private const string PASS_DISTANCE_IN_BIOME_DESC = "pass_distance_in_biome_desc";
        public PassDistanceInBiomeQuestTierSettings[] tierSettings;

        public override string GetDescription(int tier, int goal, string[] parameters)
        {
            // The description key is fixed, so the base localizationKey field is not read here.
            var text = _localization.GetLocalizedText(PASS_DISTANCE_IN_BIOME_DESC);
            Biome biome = this.GetBiome(tier);
            // Placeholder {0} receives the goal and {1} receives the biome's localized name.
            return string.Format(text, goal, _localization.GetLocalizedText(biome.biomeName));
        }

        public override QuestTierSettings[] GetTierSettings()
        {
            return tierSettings;
        }

        public Biome GetBiome(int tier)
        {
            // First throws when no tier has this questId.
            return tierSettings.First(ts => ts.questId == tier).biome;
        }
    }

    [System.Serializable]
    public class PassDistanceInBiomeQuestTierSettings : QuestTierSettings
    {
        public Biome biome;
    }
}
