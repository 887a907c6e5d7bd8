/*
 * Contract for receivers that are handed the quest's MetaEntity when that quest changes.
 */
namespace Zalvevex.Quests
{
    public interface IQuestListener
    {
        void OnQuestChanged(MetaEntity questEntity);
    }
}
