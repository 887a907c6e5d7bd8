/*
 * At startup, loads the saved notification preference into meta NotificationState and cancels
 * pending Android notifications.
 */
using Entitas;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.Notifications
{
    public class InitNotificationSystem : IInitializeSystem
    {
        /// <summary>
        /// Must match the key that NotificationStateSystem writes, or a saved choice is not read
        /// back.
        /// </summary>
        private const string NOTIFICATIONS_ENABLED_KEY = "tbs.notifications.enabled";

        private readonly Contexts _contexts;
        [Inject] private readonly NotificationService _notificationService;
        [Inject] private readonly IStorageService _storageService;

        public InitNotificationSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
            // Defaults to enabled when nothing is stored.
            bool notificationEnabled = _storageService.GetBool(NOTIFICATIONS_ENABLED_KEY, true);

            _contexts.meta.ReplaceNotificationState(notificationEnabled);
            _notificationService.CancelNotifications();
        }
    }
}
