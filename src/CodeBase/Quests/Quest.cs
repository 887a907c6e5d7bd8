/*
 * Abstract ScriptableObject base for every quest type. Each subclass exposes its tier array
 * through GetTierSettings, and the shared helpers here look tiers up by questId. A tier is
 * available when the player's meta level reaches its minPlayerLevel and its condition holds. The
 * base class also draws random goals and formats localized descriptions. _contexts and
 * _localization are filled by Zenject, so the helpers that read them work only after the asset has
 * been injected.
 */
using System.Linq;
using Zalvevex.Common;
using UnityEngine;
using Zenject;

namespace Zalvevex.Quests
{
    public abstract class Quest : ScriptableObject
    {
        public int notifyProgressInterval;
        public int goalMultiple;
        public bool isOneRunQuest;
        public string localizationKey;

        [Inject] protected Contexts _contexts;
        [Inject] protected LocalizationService _localization;

        public abstract QuestTierSettings[] GetTierSettings();

        public virtual bool IsAvailable(int questId)
        {
            var tierSetting = GetSettingsWithId(questId);
            // The float metaLevel is truncated to int before it is compared with minPlayerLevel.
            return tierSetting.IsAvailable((int)_contexts.meta.metaLevel.value);
        }

        public QuestTierSettings GetSettingsWithId(int questId)
        {
            // First throws when no tier has this questId. Every lookup by id here relies on that.
            return GetTierSettings().First(tierSetting => tierSetting.questId == questId);
        }

        public int GetHighestAvailableTier()
        {
            // Returns -1 when no tier is available. Otherwise it returns the largest available
            // questId, whatever the array order.
            var highestAvailableTier = -1;
            var tierSettings = GetTierSettings();

            foreach (QuestTierSettings tierSettings1 in tierSettings)
            {
                if (tierSettings1.IsAvailable((int)_contexts.meta.metaLevel.value) && tierSettings1.questId > highestAvailableTier)
                {
                    highestAvailableTier = tierSettings1.questId;
                }
            }

            return highestAvailableTier;
        }

        public int GetLowestTier()
        {
            // Reads the first array element and GetHighestTier reads the last, so both assume the
            // array is sorted by questId.
            return GetTierSettings()[0].questId;
        }

        public int GetHighestTier()
        {
            return GetTierSettings().Last().questId;
        }

        public int GetRandomGoal(int questId)
        {
            return GetSettingsWithId(questId).GetRandomGoal(goalMultiple);
        }

        public QuestReward GetReward(int questId)
        {
            return GetTierSettings().First(ts => ts.questId == questId).reward;
        }

        public virtual string[] GenerateQuestParameters(int questId)
        {
            // The base returns null, so quests without parameters store null in QuestParameters.
            return null;
        }

        public virtual string GetDescription(int questId, int goal, string[] parameters)
        {
            string text = _localization.GetLocalizedText(localizationKey);
            // The base format fills only {0}, with the goal.
            return string.Format(text, goal);
        }
    }
}
