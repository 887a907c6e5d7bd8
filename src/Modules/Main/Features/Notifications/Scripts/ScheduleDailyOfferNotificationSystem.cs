/*
 * Queues the daily offer notification for the stored refresh time whenever a meta entity gains or
 * replaces CurrentDailyOffer.
 */
using System;
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.Notifications
{
    public class ScheduleDailyOfferNotificationSystem : ReactiveSystem<MetaEntity>
    {
        private const string DAILY_OFFER_REFRESH_DATE_KEY = "tbs.meta.dailyOfferRefreshDate";
        /// <summary>
        /// Must match a NotificationConfig entry name, since NotificationService looks configs up
        /// by it.
        /// </summary>
        private const string DAILY_OFFER_NOTIFICATION_KEY = "DailyOffer";

        [Inject] private readonly NotificationService _notificationService;
        [Inject] private readonly IStorageService _storage;

        public ScheduleDailyOfferNotificationSystem(Contexts contexts) : base(contexts.meta)
        {
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.CurrentDailyOffer.Added());
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasCurrentDailyOffer;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // The refresh date is stored in the DateTime.ToBinary format. This runs once per pass,
            // however many entities were collected.
            _notificationService.ScheduleNotification(DateTime.FromBinary(_storage.GetLong(DAILY_OFFER_REFRESH_DATE_KEY)),
                DAILY_OFFER_NOTIFICATION_KEY);
        }
    }
}
