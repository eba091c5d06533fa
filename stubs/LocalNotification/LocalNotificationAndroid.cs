// Stands in for the Android local-notification plugin (LocalNotificationAndroid): keeps what is scheduled and cancelled in lists.
using System.Collections.Generic;
using UnityEngine;

public static class LocalNotificationAndroid
{
    public enum ExecuteMode
    {
        Inexact,
        Exact,
        ExactAndAllowWhileIdle
    }

    /// <summary>A notification waiting to be shown; stand-in only.</summary>
    public class Scheduled
    {
        public int id;
        public long delay;
        public long timeout;
        public string title;
        public string message;
        public bool repeating;
    }

    /// <summary>The notifications now scheduled, one per id; stand-in only.</summary>
    public static readonly List<Scheduled> scheduled = new List<Scheduled>();

    /// <summary>Every id passed to CancelNotification, in order; stand-in only.</summary>
    public static readonly List<int> cancelled = new List<int>();

    public static void SendNotification(int id, long delay, string title, string message, Color32 bgColor, bool sound = true, bool vibrate = true, bool lights = true, string bigIcon = "", ExecuteMode executeMode = ExecuteMode.Inexact)
    {
        Schedule(new Scheduled { id = id, delay = delay, title = title, message = message });
    }

    public static void SendRepeatingNotification(int id, long delay, long timeout, string title, string message, Color32 bgColor, bool sound = true, bool vibrate = true, bool lights = true, string bigIcon = "")
    {
        Schedule(new Scheduled { id = id, delay = delay, timeout = timeout, title = title, message = message, repeating = true });
    }

    public static void CancelNotification(int id)
    {
        scheduled.RemoveAll(s => s.id == id);
        cancelled.Add(id);
    }

    // A new notification replaces the one scheduled under the same id, as the alarm for that id is set again.
    static void Schedule(Scheduled notification)
    {
        scheduled.RemoveAll(s => s.id == notification.id);
        scheduled.Add(notification);
    }
}
