/*
 * Builds one feature from eight notification systems, each constructed with the shared contexts.
 * They are added in a fixed order: initialisation and state handling first, then registration and
 * asking, then the three schedulers.
 */
namespace Zalvevex.Notifications
{
    public class NotificationCoreSystem : InjectableFeature
    {
        public NotificationCoreSystem(Contexts contexts)
        {
            Add(new InitNotificationSystem(contexts));
            Add(new NotificationStateSystem(contexts));
            Add(new NotificationStateListenerSystem(contexts));
            Add(new RegisterForNotificationSystem(contexts));
            Add(new AskForNotificationsSystem(contexts));
            Add(new ScheduleDailyOfferNotificationSystem(contexts));
            Add(new ScheduleFreeCoinsNotificationSystem(contexts));
            Add(new ScheduleNewQuestNotificationSystem(contexts));
        }
    }
}
