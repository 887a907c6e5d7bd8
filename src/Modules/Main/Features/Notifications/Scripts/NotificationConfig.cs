/*
 * Asset holding two safe-hours bounds and the list of notification definitions, with lookup by
 * name.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Zalvevex.Notifications
{
    [CreateAssetMenu(menuName = "Config/Notification Config")]
    public class NotificationConfig : ScriptableObject
    {
        public int safeHoursStartTime;
        public int safeHoursEndTime;
        public List<Notification> notificationConfig;

        public Notification GetByName(string notificationName)
        {
            // Find returns the first entry whose name matches exactly, so with duplicate names the
            // earliest wins, and it returns null when nothing matches.
            return notificationConfig.Find(n => n.name == notificationName);
        }
    }
}
