/*
 * Each execute recomputes the meta timeToNextQuest value as the seconds from the unbiased clock's
 * current time until nextQuestAvailableDate.
 */
using Entitas;

namespace Zalvevex.Quests
{
    public class RefreshTimeToNextQuestSystem : IExecuteSystem
    {
        private Contexts _contexts;
        [Zenject.Inject]
        private QuestsConfig _questsConfig;

        public RefreshTimeToNextQuestSystem(Contexts contexts)
        {
            _contexts = contexts;            
        }

        public void Execute()
        {
            // Without a stored date nothing is written, so timeToNextQuest keeps its last value.
            if (!_contexts.meta.hasNextQuestAvailableDate)
                return;

            _contexts.meta.ReplaceTimeToNextQuest((float)_contexts.meta.nextQuestAvailableDate.value.Subtract(UnbiasedTime.Instance.Now()).TotalSeconds);
        }
    }
}
