/*
 * Quest asset type that targets one enemy chosen when the quest is created.
 * GenerateQuestParameters draws an enemy from the biome set by the tier and returns its asset name
 * as the single parameter. GetDescription later reads that name back to localize the enemy. The
 * enemy config, biome list and biome service are injected by Zenject. The description gains an
 * extra sentence when the tier is marked as a one-run quest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zalvevex.Board;
using Zalvevex.Combat;
using UnityEngine;
using Zenject;

namespace Zalvevex.Quests
{
    [CreateAssetMenu(menuName = "Quests/KillMonsters")]
    public class KillMonstersQuest : Quest
    {
        [Inject] private readonly EnemiesConfig _enemiesConfig;
        [Inject] private readonly List<Biome> _biomes;
        [Inject] private readonly BiomeService _biomeService;

        public KillMonstersQuestTierSettings[] tierSettings;
        /// <summary>
        /// Localization key for the sentence that is appended to the description of one-run tiers.
        /// </summary>
        private string inOneRunLocKey = "kill_monters_in_one_run";

        public override QuestTierSettings[] GetTierSettings()
        {
            return tierSettings;
        }

        public override string GetDescription(int questId, int goal, string[] parameters)
        {
            string text = _localization.GetLocalizedText(localizationKey);
            // This local shadows the tierSettings field. The check below reads the tier's own
            // isOneRunQuest, not the flag on the Quest asset.
            KillMonstersQuestTierSettings tierSettings = GetSettingsWithId(questId) as KillMonstersQuestTierSettings;
            StringBuilder stringBuilder = new StringBuilder();
            // parameters[0] is the enemy asset name stored by GenerateQuestParameters. Placeholder
            // {0} is the goal and {1} is the localized enemy name.
            stringBuilder.Append(string.Format(text, goal, GetEnemyName(parameters[0])));
            if (tierSettings.isOneRunQuest)
            {
                stringBuilder.Append(_localization.GetLocalizedText(inOneRunLocKey));
            }
            return stringBuilder.ToString();
        }

        public string GetEnemyName(string enemyAssetName)
        {
            // An empty or null name yields the literal "NULL" and does no config lookup.
            if (string.IsNullOrEmpty(enemyAssetName))
            {
                return "NULL";
            }
            return _localization.GetLocalizedText(GetEnemy(enemyAssetName).localizationKey);
        }

        public Enemy GetEnemy(string enemyAssetName)
        {
            return _enemiesConfig.GetEnemy(enemyAssetName);
        }

        public override string[] GenerateQuestParameters(int questId)
        {
            var tierSettings = GetSettingsWithId(questId) as KillMonstersQuestTierSettings;
            List<Enemy> enemiesWithCorrectRarity = new List<Enemy>();
            List<Enemy> alternativeEnemies = new List<Enemy>();
            Biome activeBiome = _biomeService.GetTopUnlockedBiome();
            var rarities = tierSettings.monsterRarity;
            // fromBiome is 1-based, so fromBiome 1 reads _biomes[0].
            var biome = _biomes[tierSettings.fromBiome - 1];

            foreach (var enemy in biome.enemies)
            {
                // Enemies of the tier's rarity form the preferred pool. Every enemy of the biome
                // also goes into the fallback pool.
                if (enemy.rarity == rarities)
                {
                    enemiesWithCorrectRarity.Add(enemy);
                }
                alternativeEnemies.Add(enemy);
            }

            // Random.Range with ints excludes its upper bound, so every index in the pool can be
            // picked. The fallback pool is used only when no enemy has the wanted rarity.
            var enemyNameToKill = enemiesWithCorrectRarity.Count > 0 ? enemiesWithCorrectRarity[UnityEngine.Random.Range(0, enemiesWithCorrectRarity.Count)]
                    .name :
                alternativeEnemies[UnityEngine.Random.Range(0, alternativeEnemies.Count)].name;

            return new string[] { enemyNameToKill };
        }
    }

    [System.Serializable]
    public class KillMonstersQuestTierSettings : QuestTierSettings
    {
        public Zalvevex.Rarities.RarityConfig monsterRarity;
        public int fromBiome;
    }
}
