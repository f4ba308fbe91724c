using System;
using System.Collections.Generic;

/// <summary>
/// The local reminders (device notifications) the game schedules: one per reminder type, with its
/// fire time, text and title. There is no device notification service here, so they are only kept.
/// </summary>
public class ReminderUtil
{
    public enum eReminderType
    {
        REMINDER_WORLDMOVE = 1,
    }

    /// <summary>Numbers of the notification texts (NotificationContent_msg_&lt;n&gt;, _title_&lt;n&gt;).</summary>
    public enum eNotifyNum
    {
        WORLD_EXPEDITION = 1,
    }

    public class Reminder
    {
        public DateTime fireTime;
        public string msg;
        public string title;
    }

    private static ReminderUtil s_Instance;

    public static ReminderUtil Instance
    {
        get
        {
            if (s_Instance == null)
                s_Instance = new ReminderUtil();
            return s_Instance;
        }
    }

    private Dictionary<int, Reminder> m_Reminders = new Dictionary<int, Reminder>();

    public void RemoveReminder(int type)
    {
        m_Reminders.Remove(type);
    }

    /// <summary>Schedules the world-move reminder seconds from now.</summary>
    public void CacheWorldReminder(int seconds, string msg, string title)
    {
        Reminder reminder = new Reminder();
        reminder.fireTime = DateTime.Now.AddSeconds(seconds);
        reminder.msg = msg;
        reminder.title = title;
        m_Reminders[(int)eReminderType.REMINDER_WORLDMOVE] = reminder;
    }
}
