// Stands in for the Simple Android Notifications asset (Assets.SimpleAndroidNotifications), the version
// NotifyManager is written against (Mode / NotificationExecuteMode.Schedule). Nothing reaches a phone:
// SendCustom and CancelAll keep the scheduled list (NotificationManager.Scheduled) and print each change.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
    public enum NotificationIcon { Bell, Clock, Event, Heart, Message, Star }

    public enum NotificationExecuteMode { Schedule, Exact, ExactAndAllowWhileIdle }

    public class NotificationParams
    {
        public int Id;
        public TimeSpan Delay;
        public string Title;
        public string Message;
        public string Ticker;
        public bool Sound;
        public bool Vibrate;
        public int[] Vibration;
        public bool Light;
        public int LightOnMs;
        public int LightOffMs;
        public Color LightColor;
        public NotificationIcon SmallIcon;
        public Color SmallIconColor;
        public string LargeIcon;
        public NotificationExecuteMode Mode;
    }

    public static class NotificationIdHandler
    {
        private static int _lastId;

        public static int GetNotificationId()
        {
            return Interlocked.Increment(ref _lastId);
        }
    }

    public static class NotificationManager
    {
        private static readonly List<NotificationParams> _scheduled = new List<NotificationParams>();

        // The notifications scheduled now, oldest first (for tests and the host).
        public static readonly ReadOnlyCollection<NotificationParams> Scheduled = _scheduled.AsReadOnly();

        public static int SendCustom(NotificationParams notificationParams)
        {
            _scheduled.RemoveAll(n => n.Id == notificationParams.Id);
            _scheduled.Add(notificationParams);
            Debug.Log("Notifications: #" + notificationParams.Id + " scheduled in " + notificationParams.Delay
                + " (" + notificationParams.Mode + "): " + notificationParams.Title + " - " + notificationParams.Message);
            return notificationParams.Id;
        }

        public static void CancelAll()
        {
            int count = _scheduled.Count;
            _scheduled.Clear();
            Debug.Log("Notifications: all cancelled (" + count + " were scheduled)");
        }
    }
}
