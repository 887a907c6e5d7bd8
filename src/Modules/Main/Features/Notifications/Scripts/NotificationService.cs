/*
 * Queues local notifications by name and hands them to the Android notification plugin when the
 * app is paused. Scheduling systems record a fire time per name, and times inside the configured
 * quiet hours are moved to an edge of that window. On pause with notifications enabled, every
 * queued entry is scheduled and the queue is cleared. On resume, every configured notification is
 * cancelled and the queue is emptied.
 */
using System;
using System.Collections.Generic;
using Area730.Notifications;
using Zalvevex.Common;
using UnityEngine;
using Zenject;

namespace Zalvevex.Notifications
{
    public class NotificationService
    {
        private const string IS_ASKED_KEY = "tbs.notifications.ask";

        [Inject] private readonly IApplicationEventService _applicationEventManager;

        /// <summary>
        /// Keyed by notification name, which must match a NotificationConfig entry for GetByName. A
        /// repeated name overwrites the earlier time.
        /// </summary>
        public Dictionary<string, DateTime> scheduledNotifications;

        private NotificationConfig _notificationConfig;
        private Contexts _contexts;
        private IStorageService _storageService;
        private LocalizationService _localizationService;

        public NotificationService()
        {
        }

        public bool IsAsked
        {
            // Persisted in storage, and false until the prompt has been answered.
            get => _storageService.GetBool(IS_ASKED_KEY, false);
            set => _storageService.SetBool(IS_ASKED_KEY, value);
        }

        /// <summary>
        /// Zenject fills fields before it calls inject methods, so _applicationEventManager is
        /// already set when the pause handler is added here.
        /// </summary>
        [Inject]
        private void Inject(Contexts contexts, NotificationConfig notificationConfig, IStorageService storageService, LocalizationService localizationService)
        {
            _contexts = contexts;
            _notificationConfig = notificationConfig;
            _storageService = storageService;
            _localizationService = localizationService;

            scheduledNotifications = new Dictionary<string, DateTime>();

            _applicationEventManager.ApplicationPause.Add(OnApplicationPause);
        }

        public void AskForNotifications()
        {
            if (IsAsked)
            {
                return;
            }

            _contexts.ui.isNotificationQuestion = true;
        }

        public void RegisterForNotifications()
        {
            _contexts.meta.isNotificationRegister = true;
        }

        public void ScheduleNotification(DateTime fireAt, string notification, DateTime latestSendTime = default)
        {
            // The end-shifted time is preferred, and the start-shifted time is used if it would
            // pass latestSendTime. With quiet hours 22 to 8, fireAt 23:30 and latestSendTime 23:59
            // the same day, 08:00 the next day is too late, so 22:00 is used.
            DateTime date = getSafeTimeEnd(fireAt);

            if (latestSendTime != default(DateTime) && date > latestSendTime)
            {
                date = getSafeTimeStart(fireAt);
            }

            scheduledNotifications[notification] = date;
        }

        /// <summary>
        /// Quiet hours run from safeHoursStartTime up to safeHoursEndTime, in whole hours, and a
        /// start greater than the end wraps past midnight. With 22 to 8, 23:30 becomes 08:00 the
        /// next day and 03:00 becomes 08:00 the same day. Times outside the window are returned
        /// unchanged.
        /// </summary>
        private DateTime getSafeTimeEnd(DateTime aDate)
        {
            if (_notificationConfig.safeHoursStartTime > _notificationConfig.safeHoursEndTime)
            {
                if (aDate.Hour >= _notificationConfig.safeHoursStartTime)
                {
                    return new DateTime(aDate.Year, aDate.Month, aDate.Day).AddDays(1).AddHours(_notificationConfig.safeHoursEndTime);
                }
                else
                {
                    if (aDate.Hour < _notificationConfig.safeHoursEndTime)
                    {
                        return new DateTime(aDate.Year, aDate.Month, aDate.Day, _notificationConfig.safeHoursEndTime, 0, 0);
                    }
                }
            }
            else
            {
                if (aDate.Hour >= _notificationConfig.safeHoursStartTime && aDate.Hour < _notificationConfig.safeHoursEndTime)
                {
                    return new DateTime(aDate.Year, aDate.Month, aDate.Day, _notificationConfig.safeHoursEndTime, 0, 0);
                }
            }

            return aDate;
        }

        /// <summary>
        /// Moves times back to the window start: with 22 to 8, 23:30 becomes 22:00 and 03:00
        /// becomes 22:00 the previous day.
        /// </summary>
        private DateTime getSafeTimeStart(DateTime aDate)
        {
            if (_notificationConfig.safeHoursStartTime > _notificationConfig.safeHoursEndTime)
            {
                if (aDate.Hour >= _notificationConfig.safeHoursStartTime)
                {
                    return new DateTime(aDate.Year, aDate.Month, aDate.Day, _notificationConfig.safeHoursStartTime, 0, 0);
                }
                else
                {
                    if (aDate.Hour < _notificationConfig.safeHoursEndTime)
                    {
                        return new DateTime(aDate.Year, aDate.Month, aDate.Day).AddDays(-1).AddHours(_notificationConfig.safeHoursStartTime);
                    }
                }
            }
            else
            {
                if (aDate.Hour >= _notificationConfig.safeHoursStartTime && aDate.Hour < _notificationConfig.safeHoursEndTime)
                {
                    return new DateTime(aDate.Year, aDate.Month, aDate.Day, _notificationConfig.safeHoursStartTime, 0, 0);
                }
            }

            return aDate;
        }

        public void CancelNotification(string notification)
        {
            scheduledNotifications.Remove(notification);
        }

        /// <summary>
        /// Cancels every configured id, not only the queued ones.
        /// </summary>
        public void CancelNotifications()
        {
            foreach (var notification in _notificationConfig.notificationConfig)
            {
                AndroidNotifications.cancelNotification(notification.id);
            }
        }

        public void OnApplicationPause(bool pause)
        {
            if (pause)
            {
                // While notifications are disabled, queued entries stay until the next resume
                // clears them.
                if (!_contexts.meta.notificationState.notificationsEnabled)
                {
                    return;
                }

                SendNotifications();
            }
            else
            {
                // After a resume the queue stays empty until scheduling systems run again.
                CancelNotifications();
                scheduledNotifications?.Clear();
            }
        }

        private void SendNotifications()
        {
            if (scheduledNotifications.Count <= 0)
            {
                return;
            }

            // The queue is cleared after the loop, because changing a Dictionary while enumerating
            // it throws.
            foreach (string notification in scheduledNotifications.Keys)
            {
                SendNotification(scheduledNotifications[notification], _notificationConfig.GetByName(notification));
            }

            scheduledNotifications?.Clear();
        }

        private void SendNotification(DateTime fireAt, Notification notification)
        {
            // Fire times already in the past are dropped.
            if (fireAt < DateTime.Now)
            {
                return;
            }

            string text = _localizationService.GetLocalizedText(notification.message);
            string title = notification.title;
            // Adds 30 seconds and truncates to whole seconds, then converts to milliseconds: a
            // fireAt 10 minutes ahead gives about 630 s, which becomes 630000.
            long delay = (long)(fireAt.AddSeconds(30) - DateTime.Now).TotalSeconds;

            NotificationBuilder builder = new NotificationBuilder(notification.id, title, text);
            builder.setDefaults(-1)
                .setAlertOnlyOnce(true)
                .setDelay(delay * 1000)
                .setLargeIcon(notification.bigIcon)
                .setSmallIcon(notification.smallIcon)
                .setAutoCancel(true);

            AndroidNotifications.scheduleNotification(builder.build());
        }
    }
}
