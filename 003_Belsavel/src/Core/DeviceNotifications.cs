namespace Belsavel.Core
{
    // Local and remote notifications of the device; each platform provides its own.
    public abstract class DeviceNotifications
    {
#if UNITY_ANDROID && !UNITY_EDITOR
        private static readonly DeviceNotifications _instance = new DeviceNotificationsAndroid();
#else
        private static readonly DeviceNotifications _instance = new DeviceNotificationsDefault();
#endif

        public static DeviceNotifications Instance
        {
            get { return _instance; }
        }

        public abstract string NotificationToken { get; }

        public abstract string RegistrationError { get; }

        // The token is sent to functionName on the game object named returnGameObject.
        public abstract void GetNotificationTokenAsync(string returnGameObject, string functionName);

        public abstract void RegisterForRemoteNotification();

        public abstract void UnregisterForRemoteNotification();

        public abstract void ScheduleNotification(int seconds, string message, string header, int category, string summaryText);

        public abstract void CancelAllLocalNotifications();

        public abstract void ClearAllLocalNotifications();

        public abstract void ClearAllRemoteNotifications();
    }
}
