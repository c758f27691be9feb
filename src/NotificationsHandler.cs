using System;
using Assets.SimpleAndroidNotifications;

/// <summary>
/// Schedules the game's local notifications through the Simple Android Notifications plug-in.
/// </summary>
public class NotificationsHandler
{
    /// <summary>
    /// Schedules the "energy is full" reminder with the bell icon, one day ahead, by which time the
    /// energy has refilled.
    /// </summary>
    public static void BellDailyRewNotification()
    {
        NotificationManager.SendWithAppIcon(TimeSpan.FromDays(1), "Energy is full",
            "Your energy is full. Come back and cook!", NotificationIcon.Bell);
    }
}
