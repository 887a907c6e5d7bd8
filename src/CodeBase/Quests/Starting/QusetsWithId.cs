/*
 * Pairs a Quest asset with the tier questId to use for it as a starting quest.
 */
using System;

namespace Zalvevex.Quests
{
    [Serializable]
    public class QuestWithId
    {
        public Quest quest;
        public int id;

        public QuestWithId(Quest quest, int id)
        {
            this.quest = quest;
            this.id = id;
        }
    }
}
