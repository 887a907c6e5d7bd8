/*
 * Keeps the new quest notification in step with the active quest count. Each time a quest is added
 * or removed, it either queues a time or cancels the entry.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using Zalvevex.Quests;
using Zenject;

namespace Zalvevex.Notifications
{
    public class ScheduleNewQuestNotificationSystem : ReactiveSystem<MetaEntity>
    {
        private const string NEW_QUEST_NOTIFICATION_KEY = "NewQuest";

        [Inject] private readonly NotificationService _notificationService;

        private Contexts _contexts;

        private IGroup<MetaEntity> _quests;

        [Inject] private QuestsConfig _questConfig;

        public ScheduleNewQuestNotificationSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
            _quests = _contexts.meta.GetGroup(MetaMatcher.Quest);
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.Quest.AddedOrRemoved());
        }

        protected override bool Filter(MetaEntity entity)
        {
            // Every collected entity passes, including ones whose Quest was removed.
            return true;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            int quests = _quests.count;
            if (_quests.count < _questConfig.maxActiveQuests)
            {
                // One quest becomes available at nextQuestAvailableDate and one more every
                // claimQuestInterval seconds after that, so this is when the last free slot fills.
                // With max 3, 1 active and an interval of 3600, the result is next plus 3600 s.
                var availableDate = _contexts.meta.nextQuestAvailableDate.value.AddSeconds(
                    _questConfig.claimQuestInterval * (_questConfig.maxActiveQuests - quests - 1));

                _notificationService.ScheduleNotification(availableDate,
                    NEW_QUEST_NOTIFICATION_KEY);
            }
            else
            {
                // All slots are taken, so any queued reminder is removed.
                _notificationService.CancelNotification(NEW_QUEST_NOTIFICATION_KEY);
            }
        }
    }
}
