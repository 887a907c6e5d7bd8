/*
 * Holds the global quest tuning: cooldown, slot cap, quest pool, starting sequence and the item
 * that removes the cooldown. It also defines the base tier settings that every quest type reads
 * for its goal range, reward and level gate.
 */
using System.Collections.Generic;
using Zalvevex.Inventory.PermanentItems;
using UnityEngine;

namespace Zalvevex.Quests
{
    [CreateAssetMenu(menuName = "Quests/Quests Config")]
    public class QuestsConfig : ScriptableObject 
    {
        /// <summary>
        /// Cooldown in seconds, applied by HandleLastQuestSlotFreedSystem through AddSeconds.
        /// </summary>
        public int claimQuestInterval;
        public int maxActiveQuests;

        public List<Quest> quests;
        public List<QuestWithId> startingQuests;
        public UnlimitedQuestsItem unlimitedQuestsItem;
    }

    [System.Serializable]
    public class QuestTierSettings
    {
        public int questId;
        public QuestReward reward;
        public int minGoal;
        public int maxGoal;
        public int minPlayerLevel;
        public bool isOneRunQuest;

        public int GetRandomGoal(int goalMultiple)
        {
            // maxGoal + 1 makes the integer range inclusive of maxGoal.
            var randomGoal = Random.Range(minGoal, maxGoal + 1);
            // Rounds down to a multiple of goalMultiple. With goalMultiple 5, a roll of 23 gives
            // 20 and a roll of 7 gives 5. A goalMultiple below 1 counts as 1, which leaves the
            // roll unchanged.
            return randomGoal - (randomGoal % (goalMultiple >= 1 ? goalMultiple : 1));
        }

        public bool IsAvailable(int playerLevel)
        {
            // Subclasses add requirements by overriding IsConditionFulfilled, and the level gate
            // always applies as well.
            return IsConditionFulfilled() && IsMinPlayerLevelFulFilled(playerLevel);
        }

        protected virtual bool IsConditionFulfilled()
        {
            return true;
        }

        private bool IsMinPlayerLevelFulFilled(int playerLevel)
        {
            return playerLevel >= minPlayerLevel;
        }
    }

}
