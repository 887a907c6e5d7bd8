/*
 * Declares a callback that receives the new notifications-enabled flag whenever that state
 * changes.
 */
namespace Zalvevex
{
    public interface INotificationStateListener
    {
        void NotificationStateChanged(bool notificationsEnabled);
    }
}
