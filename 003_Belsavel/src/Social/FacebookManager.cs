/*
 * A lazily created singleton that coordinates Facebook login and logout between FacebookHelper,
 * the server link events and the UI. Login shows a processing view and starts
 * FacebookHelper.Login. Server success can optionally fetch app requests before raising
 * OnLoginSuccess. Failures from either the helper or the server go through HandleLoginFailure,
 * which logs out silently if needed, dismisses the view, may show a dialog and raises
 * OnLoginFailure. Logout follows the same shape, with an extra confirmation step on one API
 * version.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core.SocialSignOn;
using UnityEngine;

using Belsavel.Core;
using Belsavel.Core.API;
using S8Debug = Belsavel.Core.S8Debug;
using Belsavel.UI;

namespace Belsavel.Social
{
    public class FacebookManager
    {   
        public delegate void LoginFailureCallback(string messageAppStringKey, bool userCancelled);
        public delegate void LoginSuccessCallback();
        public delegate void LogoutFailureCallback(string messageAppStringKey);
        public delegate void LogoutSuccessCallback();
        
        /// <summary>
        /// Each event starts with an empty delegate, so raising it with no subscribers does not
        /// throw.
        /// </summary>
        public static event LoginSuccessCallback OnLoginSuccess = delegate {};
        public static event LoginFailureCallback OnLoginFailure = delegate {};
        public static event Action OnLoginStarted = delegate {};
        public static event LogoutSuccessCallback OnLogoutSuccess = delegate {};
        public static event LogoutFailureCallback OnLogoutFailure = delegate {};

        /// <summary>
        /// Subscribes to the linker events when the singleton is first created. Because there is
        /// one instance, the handlers are registered once.
        /// </summary>
        private FacebookManager()
        {
            RegisterForEvents();
        }

        public static FacebookManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new FacebookManager();
                }

                return _instance;
            }
        }

        void RegisterForEvents()
        {
            // The app request ids passed with the server success are ignored here.
            FBLoginLinker.OnServerFBLoginSuccess += appRequestIds => HandleServerLoginSuccess();
            // Server failures are always treated as not cancelled by the user, so the failure
            // dialog can appear.
            FBLoginLinker.OnServerFBLoginFailed += message => HandleServerLoginFailed(message, false);
            FBLogoutLinker.OnServerFBLogoutSuccess += HandleServerLogoutSuccess;
            FBLogoutLinker.OnServerFBLogoutFailed += HandleServerLogoutFailed;
        }

        public void Login()
        {
            // If already connected, success is raised at once, with no processing view, no dialog
            // and no app request fetch.
            if (IsConnected())
            {
                OnLoginSuccess();
                return;
            }
            
            OnLoginStarted();
            ProcessingViewController.Present(new ProcessingViewController("ProcessingViewDialog"));
            // Only a failure callback is passed. This class reacts to success only through the
            // FBLoginLinker event subscribed in RegisterForEvents.
            FacebookHelper.Instance.Login(HandleFacebookHelperLoginFailed);
        }

        void HandleFacebookHelperLoginFailed(string message, bool userCancelled)
        {
            // The helper's message text is dropped, and the fixed failure key is used instead.
            HandleLoginFailure(kLoginFailureMessageKey, userCancelled);
        }

        void HandleServerLoginFailed(ErrorMessage message, bool userCancelled)
        {
            HandleLoginFailure(kLoginFailureMessageKey, userCancelled);
        }

        void HandleLoginFailure(string messageAppStringKey, bool userCancelled)
        {
            if (IsConnected())
            {
                // A silent logout skips the processing view and the confirmation path on the 1.5
                // API.
                Logout(true);
            }
            
            ProcessingViewController.Dismiss();
            
            // The dialog depends on the cancel and disable flags, but OnLoginFailure is raised in
            // every case.
            if (!userCancelled && !disableLoginFailureDialog)
            {
                MessageViewController messageViewController = new MessageViewController(
                                                                AppStrings.Instance.StringForKey(kLoginFailureHeaderKey),
                                                                AppStrings.Instance.StringForKey(messageAppStringKey));

                MessageViewController.Present(messageViewController);
            }
            
            OnLoginFailure(messageAppStringKey, userCancelled);
        }

        void HandleServerLoginSuccess()
        {
            ProcessingViewController.Dismiss();
            
            if (!disableLoginSuccessDialog)
            {
                MessageViewController messageViewController = new MessageViewController(
                                                                             AppStrings.Instance.StringForKey(
                                                                                 kLoginSuccessHeaderKey),
                                                                             AppStrings.Instance.StringForKey(
                                                                                 kLoginSuccessMessageKey));
                MessageViewController.Present(messageViewController);
            }
            
            if (shouldFetchAppRequestsOnLogin)
            {
                // Cleared before the fetch, so a failed fetch leaves both fields null.
                mostRecentRequesterFbuid = null;
                mostRecentRequesterName = null;
                // OnLoginSuccess is held back until one of the two fetch callbacks runs, and both
                // of them raise it.
                FacebookHelper.Instance.GetAllAppRequests(GetAllAppRequestSuccess, GetAllAppRequestFailure);
            }
            else
            {
                OnLoginSuccess();
            }
        }
        
        void GetAllAppRequestSuccess(List<JSONObject> appRequests)
        {
            appRequests.Sort(
                             delegate(JSONObject x, JSONObject y)
                             {
                                // Requests missing created_time compare as equal to anything. The
                                // others are ordered by plain string comparison, so the last
                                // element is the newest only when the string order matches the
                                // time order.
                                if (!x.HasField("created_time") || !y.HasField("created_time"))
                                {
                                    return 0;
                                }
                                else
                                {
                                    string xCreatedTime = x.GetField("created_time").str;
                                    string yCreatedTime = y.GetField("created_time").str;
                                    return string.Compare(xCreatedTime, yCreatedTime);
                                }
                             });
            JSONObject lastRequest = appRequests.GetLast();
            // The block is skipped when the list yields no usable last request, so both requester
            // fields stay null.
            if (lastRequest)
            {
                if (lastRequest.HasField("from") && lastRequest.GetField("from").HasField("id"))
                {
                    mostRecentRequesterFbuid = lastRequest.GetField("from").GetField("id").str;
                }
                if (lastRequest.HasField("from") && lastRequest.GetField("from").HasField("name"))
                {
                    mostRecentRequesterName = lastRequest.GetField("from").GetField("name").str;
                }
            }

            OnLoginSuccess();
        }
        
        void GetAllAppRequestFailure(string errorMessage)
        {
            // A failed fetch still completes the login as a success, with the requester fields
            // left null.
            OnLoginSuccess();
        }

        public void Logout(bool silentLogout = false)
        {
            // With no SDK connection, logout is reported as successful at once, without contacting
            // the helper.
            if (!FacebookHelper.Instance.IsFacebookSDKConnected)
            {
                OnLogoutSuccess();
                return;
            }
            
            if (!silentLogout)
            {
                ProcessingViewController.Present(new ProcessingViewController("ProcessingViewDialog"));
            }
            
            // A visible logout on the 1.5 sign-on API first goes through AttemptToLogout, and the
            // actual logout happens in its callback. All other cases log out directly.
            if (!silentLogout && AppConstants.SharedConstants.Instance.SocialSignOnApiVersion.Equals( "1.5" ))
            {
                FacebookHelper.Instance.AttemptToLogout( HandleLogoutAttemptDidLogout );
            }
            else
            {
                FacebookHelper.Instance.Logout(HandleFacebookHelperLogoutFailed, silentLogout);
                
            }
        }
        
        void HandleLogoutAttemptDidLogout()
        {
            // Always not silent, because this path is only entered for a visible logout.
            FacebookHelper.Instance.Logout(HandleFacebookHelperLogoutFailed, false);
            
        }
        
        void HandleFacebookHelperLogoutFailed(string message)
        {
            HandleLogoutFailure(kLogoutFailureMessageKey);
        }

        void HandleServerLogoutFailed(ErrorMessage message)
        {
            HandleLogoutFailure(kLogoutFailureMessageKey);
        }

        void HandleLogoutFailure(string message)
        {
            // Called even after a silent logout, which presented no processing view.
            ProcessingViewController.Dismiss();
            OnLogoutFailure(message);
        }
        
        void HandleServerLogoutSuccess()
        {
            ProcessingViewController.Dismiss();
            // Logout success is only signalled through the server linker event subscribed in
            // RegisterForEvents.
            OnLogoutSuccess();
        }

        public bool IsConnected()
        {
            return FacebookHelper.Instance.IsConnected;
        }

        public bool ShouldAwardLoginIncentive()
        {
            return FacebookHelper.Instance.ShouldAwardLoginIncentive();
        }

        public FBUserProfile GetMyProfile()
        {
            return FacebookHelper.Instance.MyFBProfile;
        }

        public string GetMyAccessToken()
        {
            return FacebookHelper.Instance.MyAccessToken;
        }

        public string GetMyUserId()
        {
            return FacebookHelper.Instance.MyUserId;
        }

#region Fields
        const string kLoginFailureHeaderKey = "FB:LOGIN:HEADER_FAILURE";
        const string kLoginFailureMessageKey = "FB:LOGIN:MESSAGE_FAILURE";
        const string kLoginSuccessHeaderKey = "FB:LOGIN:HEADER_SUCCESS";
        const string kLoginSuccessMessageKey = "FB:LOGIN:MESSAGE_SUCCESS";
        const string kLogoutFailureMessageKey = "FB:LOGOUT:MESSAGE_FAILURE";

        /// <summary>
        /// These flags are read when each login result arrives, so they must be set before that
        /// point to take effect.
        /// </summary>
        public bool disableLoginSuccessDialog = false;
        public bool disableLoginFailureDialog = false;
        public bool shouldFetchAppRequestsOnLogin = false;

        /// <summary>
        /// Only rewritten when app requests are fetched on login. Otherwise they keep their values
        /// from any earlier fetch.
        /// </summary>
        public string mostRecentRequesterFbuid;
        public string mostRecentRequesterName;

        static FacebookManager _instance;
#endregion
    }
}
