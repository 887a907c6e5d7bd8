/*
 * Plain value pair of a Quest asset and one of its tiers, built during random quest selection.
 */
namespace Zalvevex.Quests
{
    public struct QuestSettingsPair
    { 
        public Quest quest;
        public QuestTierSettings settings;

        public QuestSettingsPair(Quest quest, QuestTierSettings settings)
        {
            this.quest = quest;
            this.settings = settings;
        }
    }
}
