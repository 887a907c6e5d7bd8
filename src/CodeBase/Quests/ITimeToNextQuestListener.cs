/*
 * Callback contract that delivers the remaining time to the next quest as a float.
 */
namespace Zalvevex.Quests
{
    public interface ITimeToNextQuestListener
    {
        void OnTimeToNextQuestChanged(float timeToNextQuest);
    }
}
