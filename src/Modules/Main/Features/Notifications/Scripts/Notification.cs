/*
 * Serializable data for one notification: a lookup name, a numeric id, title and message text, and
 * two icon names.
 */
using System;

namespace Zalvevex.Notifications
{
    [Serializable]
    public class Notification
    {
        public string name;
        public int id;
        public string title;
        public string message;
        public string bigIcon;
        public string smallIcon;
    }
}
