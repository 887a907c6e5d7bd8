/*
 * Groups the notification features, adding the core systems before the UI systems.
 */
using Entitas;
using Zenject;

namespace Zalvevex.Notifications
{
    public class NotificationSystem : InjectableFeature
    {
        public NotificationSystem(Contexts contexts)
        {
            Add(new NotificationCoreSystem(contexts));
            Add(new NotificationUiSystem(contexts));
        }
    }
}
