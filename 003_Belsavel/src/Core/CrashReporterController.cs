/*
 * Forwards crash-report metadata, breadcrumbs and user-flow events to a replaceable
 * ICrashReporterDelegate, which defaults to CrittercismDelegate. The lazily created singleton
 * subscribes in its constructor to game-context, user-info, pause and quit notifications. It turns
 * these into user identifier, level and breadcrumb updates on the delegate, and the finalizer
 * removes the subscriptions. Every public call goes to whichever delegate was set last.
 */
using Belsavel.Core.GameContext;
using Belsavel.Core.Initialization;
using BuildEnvironment = Belsavel.Core.Initialization.AppConfig.BuildEnvironment;
using System.Collections.Generic;
using System;

namespace Belsavel.Core
{
    public class CrashReporterController
    {
        public CrashReporterController()
        {
            GameContextController.OnGameContextUpdated += HandleOnGameContextUpdated;
            UserInfo.OnUserInfoChanged += HandleOnUserInfoChanged;

            ApplicationLifecycleUtils.RegisterForApplicationPause(HandleOnApplicationPause);
            ApplicationLifecycleUtils.RegisterForApplicationQuit(HandleOnApplicationQuit);
        }

        private static CrashReporterController _instance = null;

        /// <summary>
        /// The instance is created on first access, and the event subscriptions in the constructor
        /// start only then.
        /// </summary>
        public static CrashReporterController Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new CrashReporterController();
                }
                return _instance;
            }
        }


        ~CrashReporterController()
        {
            GameContextController.OnGameContextUpdated -= HandleOnGameContextUpdated;
            UserInfo.OnUserInfoChanged -= HandleOnUserInfoChanged;

            ApplicationLifecycleUtils.UnregisterForApplicationPause(HandleOnApplicationPause);
            ApplicationLifecycleUtils.UnregisterForApplicationQuit(HandleOnApplicationQuit);
        }

        /// <summary>
        /// SetDelegate replaces this default; calls made before that go to it.
        /// </summary>
        private ICrashReporterDelegate _crashReporterDelegate = new CrittercismDelegate();

        public const string kAppStartUserFlowName = "App Start";
        public const string kAppLoginStartUserFlowName = "App LoginStart";

        public void SetDelegate(ICrashReporterDelegate reporterDelegate)
        {
            _crashReporterDelegate = reporterDelegate;
        }

        public void SetKeyValue(string key, string value)
        {
            _crashReporterDelegate.SetKeyValue(key, value);
        }

        public void LeaveBreadcrumb(string breadcrumb)
        {
            _crashReporterDelegate.LeaveBreadcrumb(breadcrumb);
        }

        private void HandleOnApplicationPause(bool pauseStatus)
        {
            if (pauseStatus)
            {
                LeaveBreadcrumb("OnApplicationPause");
            }
            else
            {
                LeaveBreadcrumb("OnApplicationResume");
            }
        }

        private void HandleOnApplicationQuit()
        {
            LeaveBreadcrumb("OnApplicationQuit");
        }

        public void BeginUserflow(string name, int valueInCents = 0)
        {
            _crashReporterDelegate.BeginUserflow(name, valueInCents);
        }

        public void EndUserflow(string name)
        {
            _crashReporterDelegate.EndUserflow(name);
        }

        public void FailUserflow(string name)
        {
            _crashReporterDelegate.FailUserflow(name);
        }

        public void CancelUserflow(string name)
        {
            _crashReporterDelegate.CancelUserflow(name);
        }

        public void SetUserflowValue(string name, int valueInCents)
        {
            _crashReporterDelegate.SetUserflowValue(name, valueInCents);
        }

        public void SendTestMessage()
		{
            // The test message reads "<OS name> - <app version>", taken from DeviceUtils and
            // AppConfig.
            string message = string.Format("{0} - {1}", DeviceUtils.Instance.OSName, AppConfig.Instance.Version);
            _crashReporterDelegate.SendTestMessage(message);
        }

        void HandleOnUserInfoChanged(UserInfo.UserInfoKeyType keyType)
        {
            // Only level changes are forwarded here. The identifier is set when the game context
            // reports new UserInfo.
            if (keyType == UserInfo.UserInfoKeyType.Level)
            {
                _crashReporterDelegate.SetUserLevel(UserInfo.Instance.Level);
            }
        }

        void HandleOnGameContextUpdated(Dictionary<string, object> updatedKeys)
        {
            // This acts only when the update includes the UserInfo key and user info is available,
            // so other context updates leave the identifier unchanged.
            if (updatedKeys.ContainsKey("UserInfo") && UserInfo.IsAvailable())
            {
                string userIdentifier = UserInfo.Instance.Id.ToString();
                BuildEnvironment buildEnvironment = AppConfig.Instance.Environment;
                // Outside PROD the environment enum name is prefixed, so the environment shows in
                // the identifier. For example, an environment named X and user id 42 give "X-42",
                // while PROD sends "42".
                if(buildEnvironment != BuildEnvironment.PROD)
                {
                    userIdentifier = string.Format("{0}-{1}", buildEnvironment, userIdentifier);
                }
                _crashReporterDelegate.SetUserIdentifier(userIdentifier);
                // The level is sent together with the identifier, so it is current even if no
                // separate level-change event arrives.
                _crashReporterDelegate.SetUserLevel(UserInfo.Instance.Level);
            }
        }
    }
}
