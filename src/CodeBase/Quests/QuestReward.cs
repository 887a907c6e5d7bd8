/*
 * Serializable pair of integer gold and experience amounts granted as a quest reward.
 */
using System;

namespace Zalvevex.Quests
{
    [Serializable]
    public class QuestReward
    {
        public int gold;
        public int experience;
    }
}
