/*
 * Groups the notification UI systems, and holds only the permission question system.
 */
using Entitas;
using Zenject;

namespace Zalvevex.Notifications
{
    public class NotificationUiSystem : InjectableFeature
    {
        public NotificationUiSystem(Contexts contexts)
        {
            Add(new RegisterForNotificationQuestionSystem(contexts));
        }
    }
}
