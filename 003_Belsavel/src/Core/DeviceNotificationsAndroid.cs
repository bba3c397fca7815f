/*
 * Implements DeviceNotifications on Android by forwarding its operations to a Java helper object
 * built around the current Unity activity. Local notifications are numbered by a counter stored in
 * PlayerPrefs under androidNotificationCount. Each scheduled notification takes the current count
 * as its id and then increments it. Cancelling walks ids 0 to count-1 and resets the counter to 0.
 * The push token is not exposed through NotificationToken; it is requested asynchronously and
 * delivered to a named GameObject and method.
 */
using System.Text;
using UnityEngine;

namespace Belsavel.Core
{
    public class DeviceNotificationsAndroid : DeviceNotifications
    {
        private AndroidJavaObject _s8AndroidUtils = null;

        public DeviceNotificationsAndroid()
        {
            // The running activity is read from UnityPlayer.currentActivity and handed to the
            // helper's constructor, which only works in an Android player where AndroidJavaClass
            // can reach the JVM.
            AndroidJavaClass unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity");
            _s8AndroidUtils = new AndroidJavaObject("com.belsavel.S8DeviceNotifications", currentActivity);
        }

        public override string NotificationToken
        {
            // Asynchronous call, no sense in having it here
            get { return null; }
        }

        public override void GetNotificationTokenAsync(string returnGameObject, string functionName)
        {
            // Nothing is returned here; the Java side receives the project id plus the GameObject
            // and method names it should report the token back to.
            _s8AndroidUtils.Call("getNotificationTokenAsync", AppConstants.SharedConstants.Instance.AndroidProjectId, returnGameObject, functionName);
        }

        public override void RegisterForRemoteNotification()
        {
            //Not use on Android. 
        }

        public override void UnregisterForRemoteNotification()
        {
            _s8AndroidUtils.Call("removeNotificationToken");
        }

        public override void ScheduleNotification(int seconds, string message, string header, int category, string summaryText)
        {
            // PlayerPrefs.GetInt returns 0 when the key is absent, so the first notification gets
            // id 0. After three calls, ids 0, 1 and 2 have been used and the stored count is 3.
            int androidNotificationCount = PlayerPrefs.GetInt("androidNotificationCount");
            header = header ?? Application.productName;
            // Body and summary text cross to Java as UTF-16 byte arrays rather than strings, and a
            // null or empty summary becomes an empty array.
            byte[] textSummary = Encoding.Unicode.GetBytes(string.IsNullOrEmpty(summaryText) ? string.Empty : summaryText);
            _s8AndroidUtils.Call("scheduleNotification", androidNotificationCount, seconds, header, Encoding.Unicode.GetBytes(message), category, textSummary);
            PlayerPrefs.SetInt("androidNotificationCount", androidNotificationCount + 1);
        }

        public override void CancelAllLocalNotifications()
        {
            string log = "CancelAllLocalNotifications:\n";
            int androidNotificationCount = PlayerPrefs.GetInt("androidNotificationCount");
            // Cancels by id over the whole counter range, so it reaches the notifications whose
            // ids are below the stored count; resetting to 0 afterwards lets ids be reused.
            for (int id = 0; id < androidNotificationCount; id++)
            {
                _s8AndroidUtils.Call("cancelNotification", id);
                log += string.Format("Cancel notification id:{0}\n", id);
            }
            
            PlayerPrefs.SetInt("androidNotificationCount", 0);
            Debug.Log(log);
        }

        public override void ClearAllLocalNotifications()
        {
            _s8AndroidUtils.Call("cancelAllRemoteNotification");
        }

        public override void ClearAllRemoteNotifications()
        {
            _s8AndroidUtils.Call("cancelAllRemoteNotification");
        }

        public override string RegistrationError
        {
            get { return System.String.Empty; }
        }
    }
}
