/*
 * Queues the free coins notification for freeCoinsAvailableDate each time the FreeCoinsAvailable
 * flag is removed from a meta entity.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.Notifications
{
    public class ScheduleFreeCoinsNotificationSystem : ReactiveSystem<MetaEntity>
    {
        private const string FREE_COINS_NOTIFICATION_KEY = "FreeCoins";

        [Inject] private readonly NotificationService _notificationService;

        private Contexts _contexts;

        public ScheduleFreeCoinsNotificationSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.FreeCoinsAvailable.Removed());
        }

        protected override bool Filter(MetaEntity entity)
        {
            // Keeps only entities that are still without the flag when the system runs.
            return !entity.isFreeCoinsAvailable;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // Without an available date nothing is queued, and any earlier FreeCoins entry stays
            // as it was.
            if (_contexts.meta.hasFreeCoinsAvailableDate)
            {
                _notificationService.ScheduleNotification(_contexts.meta.freeCoinsAvailableDate.value,
                    FREE_COINS_NOTIFICATION_KEY);
            }
        }
    }
}
