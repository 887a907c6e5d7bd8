// Stand-in for Area730 local notifications: scheduling and cancelling print instead of reaching the device.
using System;

namespace Area730.Notifications
{
    public class Notification
    {
        public int id;
        public string title;
        public string body;
        public long delay;
    }

    public class NotificationBuilder
    {
        private readonly Notification _notification = new Notification();

        public NotificationBuilder(int id, string title, string body)
        {
            _notification.id = id;
            _notification.title = title;
            _notification.body = body;
        }

        /// <summary>
        /// setDefaults, setAlertOnlyOnce, both icon setters and setAutoCancel drop their argument
        /// here and just return the builder, while the plugin's builder stores each setting on the
        /// notification it builds.
        /// </summary>
        public NotificationBuilder setDefaults(int defaults)
        {
            return this;
        }

        public NotificationBuilder setAlertOnlyOnce(bool alertOnlyOnce)
        {
            return this;
        }

        public NotificationBuilder setDelay(long delayMilliseconds)
        {
            _notification.delay = delayMilliseconds;
            return this;
        }

        public NotificationBuilder setLargeIcon(string icon)
        {
            return this;
        }

        public NotificationBuilder setSmallIcon(string icon)
        {
            return this;
        }

        public NotificationBuilder setAutoCancel(bool autoCancel)
        {
            return this;
        }

        public Notification build()
        {
            return _notification;
        }
    }

    public static class AndroidNotifications
    {
        public static void scheduleNotification(Notification notification)
        {
            Console.WriteLine("[Notifications] schedule " + notification.id + " in " + notification.delay / 1000 + "s: " + notification.title + " - " + notification.body);
        }

        public static void cancelNotification(int id)
        {
            Console.WriteLine("[Notifications] cancel " + id);
        }
    }
}
