/*
 * Declares add, update, delete and lookup operations for notifications, including a lookup by a
 * Notification.NotificationType value.
 */
namespace CALDARIO.LifeCheck.Interfaces
{
    public interface INotificationDataProvider
    {
        Notifications EnumerateNotifications();
        int NotificationAdd(Notification item);
        void NotificationUpdate(Notification item);
        void NotificationDelete(Notification item);
        Notification NotificationGetDetails(int id);
        Notification NotificationGetOfType(Notification.NotificationType type);
    }
}
