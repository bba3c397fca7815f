/*
 * Static facade over a private singleton whose OnApplicationPause and OnApplicationQuit methods
 * raise four static events. Each method raises its Will event before the plain one, so Will
 * subscribers run first, and quitting sets the flag before either quit event fires. Registration
 * adds to the static events directly without touching the singleton; only Initialize and
 * IsQuitting go through Instance.
 */
using UnityEngine;

namespace Belsavel.Core
{
    public class ApplicationLifecycleUtils
    {
        private class ApplicationLifecycleManager : Singleton<ApplicationLifecycleManager>
        {
            /// <summary>
            /// Static, so subscriptions belong to the class and not to whichever singleton instance
            /// raises them.
            /// </summary>
            public static S8Event<bool> ApplicationWillPause = new S8Event<bool>();
            public static S8Event<bool> ApplicationPause = new S8Event<bool>();
            public static S8Event ApplicationWillQuit = new S8Event();
            public static S8Event ApplicationQuit = new S8Event();

            public bool isQuitting = false;

            /// <summary>
            /// Empty body: calling it only matters for reading Singleton.Instance beforehand.
            /// </summary>
            public void Initialize()
            {
            }

            private void OnApplicationPause(bool pauseStatus)
            {
                ApplicationWillPause.Invoke(pauseStatus);
                ApplicationPause.Invoke(pauseStatus);
            }

            private void OnApplicationQuit()
            {
                // Set before the events fire, so quit callbacks already see IsQuitting() return
                // true.
                this.isQuitting = true;
                ApplicationWillQuit.Invoke();
                ApplicationQuit.Invoke();
            }
        }

        public static void Initialize()
        {
            Singleton<ApplicationLifecycleManager>.Instance.Initialize();
        }

        public static bool IsQuitting()
        {
            return Singleton<ApplicationLifecycleManager>.Instance.isQuitting;
        }

        public static void RegisterForApplicationWillPause(System.Action<bool> callback)
        {
            ApplicationLifecycleManager.ApplicationWillPause += callback;
        }

        public static void UnregisterForApplicationWillPause(System.Action<bool> callback)
        {
            ApplicationLifecycleManager.ApplicationWillPause -= callback;
        }

        public static void RegisterForApplicationPause(System.Action<bool> callback)
        {
            ApplicationLifecycleManager.ApplicationPause += callback;
        }

        public static void UnregisterForApplicationPause(System.Action<bool> callback)
        {
            ApplicationLifecycleManager.ApplicationPause -= callback;
        }

        public static void RegisterForApplicationWillQuit(System.Action callback)
        {
            ApplicationLifecycleManager.ApplicationWillQuit += callback;
        }

        public static void UnregisterForApplicationWillQuit(System.Action callback)
        {
            ApplicationLifecycleManager.ApplicationWillQuit -= callback;
        }

        public static void RegisterForApplicationQuit(System.Action callback)
        {
            ApplicationLifecycleManager.ApplicationQuit += callback;
        }

        public static void UnregisterForApplicationQuit(System.Action callback)
        {
            ApplicationLifecycleManager.ApplicationQuit -= callback;
        }
    }
}
