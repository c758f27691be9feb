// Stand-in for the Simple Android Notifications plug-in's sending call: it prints the notification.
// The plug-in's NotificationIcon enum stays in src (Assets/SimpleAndroidNotifications/NotificationIcon.cs),
// which this assembly cannot see, so the icon is taken as any enum and printed by name.
using System;

namespace Assets.SimpleAndroidNotifications
{
    public static class NotificationManager
    {
        public static void SendWithAppIcon(TimeSpan delay, string title, string message, Enum smallIcon)
        {
            UnityEngine.Player.Output("[notification] in " + delay + ": " + title + " - " + message + " (" + smallIcon + ")");
        }
    }
}
