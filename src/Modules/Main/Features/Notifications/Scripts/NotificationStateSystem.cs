/*
 * Saves the notifications-enabled flag to storage each time meta NotificationState is added or
 * replaced, whether by startup, the settings toggle or the permission prompt.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.Notifications
{
    public class NotificationStateSystem : ReactiveSystem<MetaEntity>
    {
        /// <summary>
        /// Same key that InitNotificationSystem reads, so the startup replace writes the loaded
        /// value straight back.
        /// </summary>
        private const string NOTIFICATIONS_ENABLED_KEY = "tbs.notifications.enabled";

        [Inject] private readonly IStorageService _storageService;

        public NotificationStateSystem(Contexts contexts) : base(contexts.meta)
        {
        }


        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.NotificationState);
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasNotificationState;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            var collected = entities.SingleEntity();

            _storageService.SetBool(NOTIFICATIONS_ENABLED_KEY, collected.notificationState.notificationsEnabled);
        }
    }
}
