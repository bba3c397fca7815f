/*
 * Signs the current game user in to and out of social networks (facebook, gamecenter, googleplay)
 * on the game server, through a singleton created on first use. The public entry points
 * SignInToNetwork, SocialSignOutAttemptForNetwork and SignOutOfNetwork set the shared _isBusy
 * flag, show a processing dialog and send a request through one of the nested observer classes.
 * SignInToNetwork and SignOutOfNetwork also record the pending ids in _selectedIds and store
 * callbacks keyed by network. Each observer sends the server's success or error back to the
 * matching Process...Result method on Instance, which calls and removes the stored callbacks,
 * clears the pending state and dismisses the dialog. When the server or the user picks a different
 * account, JumpToTitleScreen clears cached user data and reloads scenes. Initialize must run
 * before a login so that login results refresh the cached ids already linked to the account.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.GameContext;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.Social;
using Belsavel.UI;
using Belsavel.Quests;
using Soomla.Profile;
using Belsavel.Core.AppConstants;

namespace Belsavel.Core.SocialSignOn
{
    /// <summary>
    /// Holds the in-flight sign-on state in plain fields. While _isBusy is set, a second sign-in or
    /// sign-out attempt is refused; SignOutOfNetwork can go ahead anyway under API version "1.5".
    /// </summary>
    public class SocialSignOnManager
    {
        /// <summary>
        /// Chooses how JumpToTitleScreen reloads. Relogin tears down the scene and its singletons
        /// and loads the login scene. WaitForGameData shows the loading scene and waits for the
        /// next API response before loading the default destination scene.
        /// </summary>
        public enum ReloadMode
        {
            Relogin = 0,
            WaitForGameData = 1
        }

        /// <summary>
        /// userCancelled is true only when the user keeps the current profile in the sign-in
        /// conflict dialog; success is then false and response is null.
        /// </summary>
        public delegate void SocialSignInCallback(bool success, ResponseMessage response, bool userCancelled);

        public delegate void SocialSignOutCallback(bool success, ResponseMessage response);

        /// <summary>
        /// Called without arguments when, under SocialSignOnApiVersion "1.5", the user picks the
        /// other profile in the sign-out conflict dialog.
        /// </summary>
        public delegate void SocialSignOutAttemptCallback();

        public delegate void SelectUserProfileCallback(ISocialUserProfile profile);

        /// <summary>
        /// Scene loaded by JumpToTitleScreen in Relogin mode.
        /// </summary>
        public const string kLoginSceneName = "LoginScene";

        /// <summary>
        /// Set through SetConflictingSocialUserViewController. The profile-choice dialogs are shown
        /// only when this and the profile factory are both non-null.
        /// </summary>
        IConflictingSocialUserViewController _conflictingSocialUserViewController = null;

        private SocialIdentityManager _socialIdentityManager = new SocialIdentityManager();

        /// <summary>
        /// Set when a sign-in, sign-out attempt or sign-out request is sent. It is cleared by the
        /// matching result handler or by a profile choice, and CanConnect reports its negation.
        /// </summary>
        private bool _isBusy = false;

        /// <summary>
        /// Set by JumpToTitleScreen. The next login success skips its id check, and the next
        /// sign-in result skips dismissing the dialog; each resets the flag instead.
        /// </summary>
        private bool _isLoadingDifferentAccount = false;

        private bool _initialized = false;

        /// <summary>
        /// Maps each network name to the social id the server already links to the account. It is
        /// taken from the last login or successful sign-in response and emptied by a successful
        /// sign-out. SignInToNetwork uses it to skip the profile lookup.
        /// </summary>
        private Dictionary<string, string> _socialIdsWithSocialAccount = new Dictionary<string, string>();

        /// <summary>
        /// Extra per-network parameters for the pending sign-in. SignInToNetwork stores them, and
        /// ProcessSocialSignInResult clears them after each result.
        /// </summary>
        private SocialNetworkSignInParameters _additionalSignInParams = new SocialNetworkSignInParameters (new SocialNetworkSignInParametersMessage());

        /// <summary>
        /// Network to social id pairs of the sign-in or sign-out in flight. Result handlers walk
        /// its keys to update ids and find callbacks, then clear it.
        /// </summary>
        private Dictionary<string, string> _selectedIds = new Dictionary<string, string>();

        /// <summary>
        /// One pending sign-in callback per network. A second call for the same network overwrites
        /// the earlier callback.
        /// </summary>
        private Dictionary<string, SocialSignInCallback> _socialNetworkSignInCallbacks = new Dictionary<string, SocialSignInCallback>();

        private Dictionary<string, SocialSignOutCallback> _socialNetworkSignOutCallbacks = new Dictionary<string, SocialSignOutCallback>();

        /// <summary>
        /// Starts as a no-op and is set to null once an attempt finishes, which is why readers
        /// check it for null before calling it.
        /// </summary>
        private SocialSignOutAttemptCallback _socialSignOutAttemptCallback = () => {};

        /// <summary>
        /// Raised by JumpToTitleScreen before any cached user data is cleared.
        /// </summary>
        public static event Action OnWillSwitchUser = () => {};

        /// <summary>
        /// Raised only in the WaitForGameData path, after the default destination scene has
        /// finished loading.
        /// </summary>
        public static event Action OnDidChangeUserFromSocialSignIn = () => {};

        private static SocialSignOnManager _instance;
        /// <summary>
        /// Created on first access. The nested request observers reach the manager only through
        /// this property, so every result handler runs on this one instance.
        /// </summary>
        public static SocialSignOnManager Instance 
        {
            get
            {
                if (SocialSignOnManager._instance == null)
                {
                    SocialSignOnManager._instance = new SocialSignOnManager();
                }
                return SocialSignOnManager._instance;
            }
        }

        /// <summary>
        /// Guarded by _initialized so that repeated calls don't subscribe the login handlers twice;
        /// a second subscription would run each handler once more per login.
        /// </summary>
        public void Initialize()
        {
            if (!_initialized)
            {
                LoginController.OnLoginSuccess += HandleOnLoginSuccess;
                LoginController.OnLoginError += HandleOnLoginError;
                _initialized = true;
            }
        }

        public void SetConflictingSocialUserViewController(IConflictingSocialUserViewController viewController)
        {
            _conflictingSocialUserViewController = viewController;
        }

        /// <summary>
        /// True only while no sign-on request is in flight.
        /// </summary>
        public bool CanConnect()
        {
            return !_isBusy;
        }

        /// <summary>
        /// Fills a login message with the ids of networks signed in locally and the extra
        /// per-network sign-in parameters held by the identity manager.
        /// </summary>
        public void SetSocialSignOnFieldsForLogin(LoginMessage loginMessage)
        {
            StringToStringDictionaryMessage stringToStringDictionaryMessage = new Protobuf.StringToStringDictionaryMessage();
            stringToStringDictionaryMessage.data = _socialIdentityManager.GetSignedInSocialIds();
            loginMessage.socialIds = stringToStringDictionaryMessage;

            SocialNetworkSignInParameters additionalSignInParams = _socialIdentityManager.GetAdditionalIds();
            additionalSignInParams.SetSignInParametersOnLoginMessage(loginMessage);
        }

        /// <summary>
        /// After a login, compares each locally signed-in network id with the id the server links
        /// to the account, and silently signs out any network whose id is missing or different. For
        /// example, local {facebook: A} against server {facebook: B} signs out of facebook, and a
        /// local gamecenter id with no gamecenter entry on the server is signed out too. The check
        /// is skipped once when the login follows JumpToTitleScreen.
        /// </summary>
        public void HandleOnLoginSuccess(IAPIRequest request, ResponseMessage response)
        {
            JalneLioSocialSignOnTracker.TrackSocialSignOnEvent(false, "loginFlow", null, "HandleOnLoginSuccess", "success", null, null);
            if (_isLoadingDifferentAccount)
            {
                _isLoadingDifferentAccount = false;
                CrashReporterController.Instance.LeaveBreadcrumb("HandleOnLoginSuccess: loading Different Account");
            }
            else
            {
                // The cache is refreshed from this response before the comparison, so later
                // sign-ins see the account's current links.
                _socialIdsWithSocialAccount = response.GetSocialIdsWithSocialAccountFromLoginResponseMessage();

                foreach (KeyValuePair<string, string> pair in _socialIdentityManager.GetSignedInSocialIds())
                {
                    string networkName = pair.Key;
                    string accountSocialId = pair.Value;

                    if (!_socialIdsWithSocialAccount.ContainsKey(networkName) || !accountSocialId.Equals(_socialIdsWithSocialAccount[networkName]))
                    {
                        // If the facebook profile layer isn't initialized yet, the logout is
                        // deferred to HandleFacebookLogoutOnSoomlaInitialized instead of running
                        // now.
                        if (networkName.Equals("facebook") && !FacebookHelper.soomlaInitialized)
                        {
                            ProfileEvents.OnSoomlaProfileInitialized += HandleFacebookLogoutOnSoomlaInitialized;
                        }
                        else if (networkName.Equals("facebook") ||
                                networkName.Equals("gamecenter") ||
                                networkName.Equals("googleplay"))
                        {
                            // Signs out one mismatched network at a time. Networks other than
                            // these three keep their local id even when they mismatch.
                            Dictionary<string, string> socialIds = new Dictionary<string, string>();
                            socialIds.Add(networkName, accountSocialId);

                            HandleSilentLogOutOfSocialIds(socialIds);
                        }
                    }
                }
            }
        }

        public void HandleOnLoginError(IAPIRequest request, ResponseMessage response)
        {
            JalneLioSocialSignOnTracker.TrackSocialSignOnEvent(false, "loginFlow", null, "HandleOnLoginError", "failed", null, null);
        }

        /// <summary>
        /// Starts a sign-in for one network. A busy manager reports failure, and an id that is
        /// already signed in reports success, both without a request. Otherwise the manager goes
        /// busy and sends either a direct sign-in or a profile lookup. The callback fires later
        /// from ProcessSocialSignInResult, ProcessSocialUserProfileRequestResult or the conflict
        /// dialog's choice.
        /// </summary>
        public void SignInToNetwork(string network, string socialId, SocialSignInCallback callback, ProtobufMessage signInParameters = null)
        {
            // Stored ahead of the busy check; they are cleared only in ProcessSocialSignInResult.
            _additionalSignInParams.SetSignInParameters(network, signInParameters, false);
            // The tracked outcome follows the busy check below: "failed" when another request is
            // in flight, "success" otherwise.
            JalneLioSocialSignOnTracker.TrackSocialSignOnEvent(true, "loginFlow", null, "SignInToNetwork", _isBusy ? "failed" : "success", null, network);
            string breadCrumb = string.Format("SignInToNetwork: {0}", network);
            CrashReporterController.Instance.LeaveBreadcrumb(breadCrumb);
            // The user flow begun here is cancelled below, or ended or failed in
            // ProcessSocialSignInResult, which rebuilds the same "SignInToNetwork: network" key.
            CrashReporterController.Instance.BeginUserflow(breadCrumb, 0);

            if (_isBusy)
            {
                CrashReporterController.Instance.LeaveBreadcrumb("SocialSignOn was busy");
                CrashReporterController.Instance.FailUserflow(breadCrumb);
                if (callback != null)
                {
                    callback(false, null, false);
                }
                return;
            }

            Dictionary<string, string> selectedIds = new Dictionary<string, string>() {
                {network, socialId}
            };

            // The same network and id are already signed in locally. The call succeeds at once,
            // and the user flow is cancelled rather than ended.
            if (_socialIdentityManager.DoSignedInSocialIdsContainSocialId(selectedIds))
            {
                CrashReporterController.Instance.LeaveBreadcrumb(string.Format("Already signed in to: {0}", network));
                CrashReporterController.Instance.CancelUserflow(breadCrumb);
                if (callback != null)
                {
                    callback(true, null, false);
                }
                return;
            }

            _isBusy = true;
            _socialNetworkSignInCallbacks[network] = callback;
            // The result handlers read _selectedIds later to record the new id and to find this
            // callback.
            _selectedIds.CopyFrom(selectedIds);
            ChangeEventController.Instance.FlushChangeEvents(true, true);
            ProcessingViewController.Present(new ProcessingViewController("ProcessingViewDialog"), ViewPresentation.Immediate);

            // Shortcut when the server already links this exact id to the account: the sign-in is
            // sent directly and the profile lookup is skipped. For example, with a cached
            // {googleplay: G1}, SignInToNetwork("googleplay", "G1") signs in directly, while "G2"
            // goes through the lookup.
            if (!_socialIdsWithSocialAccount.IsEmpty())
            {
                var idFromAccountFile = _socialIdsWithSocialAccount.GetValueOrDefault<string, string>(network);

                if (socialId.Equals(idFromAccountFile))
                {
                    CrashReporterController.Instance.LeaveBreadcrumb("Make SocialSignin call directly");
                    SocialSignInRequest socialSignInRequest = new SocialSignInRequest();
                    socialSignInRequest.SendRequest(_selectedIds, _additionalSignInParams);
                    return;
                }
            }

            CrashReporterController.Instance.LeaveBreadcrumb("Get social profiles");
            SocialUserProfileRequest socialUserProfileRequest = new SocialUserProfileRequest();
            socialUserProfileRequest.SendRequest(_selectedIds);
        }

        /// <summary>
        /// Asks the server what signing out of a network would lead to, before any real sign-out.
        /// The callback is stored even when the attempt is refused at once; the failure path below
        /// then nulls it without calling it.
        /// </summary>
        public void SocialSignOutAttemptForNetwork(string network, SocialSignOutAttemptCallback callback)
        {
            _socialSignOutAttemptCallback = callback;
            string socialId = _socialIdentityManager.GetSocialId(network);
            // When busy, or when there is no local id for the network, the attempt ends
            // immediately as a failure and no request is sent.
            if (_isBusy || string.IsNullOrEmpty(socialId))
            {
                ProcessSocialSignOutAttemptRequestResult(false, null);
                return;
            }

            _isBusy = true;
            // Only this one network is sent. Unlike sign-in, these ids are not copied into
            // _selectedIds.
            Dictionary<string, string> selectedIds = new Dictionary<string, string>()
            {
                {network, socialId}
            };

            ChangeEventController.Instance.FlushChangeEvents(true, true);
            ProcessingViewController.Present(new ProcessingViewController("ProcessingViewDialog"), ViewPresentation.Immediate);

            SocialSignOutAttemptRequest socialSignOutAttemptRequest = new SocialSignOutAttemptRequest();
            socialSignOutAttemptRequest.SendRequest(selectedIds);
        }

        /// <summary>
        /// On a usable response the manager stays busy and shows the sign-out profile dialog, which
        /// HandleSignOutProfileSelectionResult resolves later. Otherwise the attempt ends here: the
        /// stored callback is dropped without being called and the busy flag is cleared.
        /// </summary>
        public void ProcessSocialSignOutAttemptRequestResult(bool success, ResponseMessage response)
        {
            CrashReporterController.Instance.LeaveBreadcrumb(string.Format("ProcessSocialSignOutAttemptRequestResult: {0}", success));
            // Dismiss runs on every path, including the immediate refusal from
            // SocialSignOutAttemptForNetwork, where no dialog was presented.
            ProcessingViewController.Dismiss();
            SocialSignOutAttemptResponseMessage socialSignOutAttemptResponseMessage = response.GetSocialSignOutAttemptResponseMessage();

            if (success && socialSignOutAttemptResponseMessage != null)
            {
                ProtobufMessage socialUserProfileMessage = socialSignOutAttemptResponseMessage.GetSocialUserProfileProtobufMessage();
                ShowSignOutSelectProfiles(socialUserProfileMessage, socialSignOutAttemptResponseMessage.userWillGetTransferred);
                CrashReporterController.Instance.LeaveBreadcrumb(string.Format("userWillGetTransferred: {0}", socialSignOutAttemptResponseMessage.userWillGetTransferred));
            }
            else
            {
                _socialSignOutAttemptCallback = null;
                _isBusy = false;
            }
        }

        /// <summary>
        /// Decides what follows a profile lookup. It either signs in without asking, asks the user
        /// to choose between the current and the other profile, or fails and releases every pending
        /// callback.
        /// </summary>
        public void ProcessSocialUserProfileRequestResult(bool success, ResponseMessage response)
        {
            JalneLioSocialSignOnTracker.TrackSocialSignOnEvent(false, "loginFlow", null, "ProcessGetSocialUserProfileResult", success ? "success" : "failed", null, null);
            CrashReporterController.Instance.LeaveBreadcrumb(string.Format("ProcessSocialUserProfileRequestResult: {0}", success));
            bool processingViewControllerStillPresent = true;
            SocialUserProfileResponseMessage profileResponseMessage = response.GetSocialUserProfileResponseMessage();
            if (success && profileResponseMessage != null)
            {
                ProtobufMessage socialProfileMessage = profileResponseMessage.GetSocialUserProfileProtobufMessage();
                // With autoSelect, or when no other profile exists for the id, the sign-in is sent
                // without asking. With no other profile, the dialog stays up for
                // ProcessSocialSignInResult to dismiss. If a profile exists, JumpToTitleScreen
                // runs first and sets _isLoadingDifferentAccount, so the sign-in result skips
                // dismissing and the dialog is dismissed at the end of this method instead.
                if (profileResponseMessage.autoSelect || socialProfileMessage == null)
                {
                    if (profileResponseMessage.autoSelect)
                    {
                        CrashReporterController.Instance.LeaveBreadcrumb("autoSelect profile");
                    }
                    else
                    {
                        CrashReporterController.Instance.LeaveBreadcrumb("SocialSignin without autoselect");
                    }

                    if (socialProfileMessage != null)
                    {
                        JumpToTitleScreen(ReloadMode.WaitForGameData);
                    }
                    else
                    {
                        processingViewControllerStillPresent = false;
                    }

                    SocialSignInRequest socialSignInRequest = new SocialSignInRequest();
                    socialSignInRequest.SendRequest(_selectedIds, _additionalSignInParams);
                }
                else
                {
                    // A different profile exists and autoSelect is off. The user chooses, the
                    // manager stays busy until then, and the dialog is dismissed below.
                    CrashReporterController.Instance.LeaveBreadcrumb("ShowSignInSelectProfiles");
                    ShowSignInSelectProfiles(socialProfileMessage);
                }
            }
            else
            {
                // On failure each pending callback receives the failure and is removed. The
                // pending ids are then cleared, freeing the manager for a new request.
                foreach (string networkName in _selectedIds.Keys)
                {
                    SocialSignInCallback callback = _socialNetworkSignInCallbacks.GetValueOrDefault<string, SocialSignInCallback>(networkName);
                    if (callback != null)
                    {
                        callback(success, response, false);
                        _socialNetworkSignInCallbacks.Remove(networkName);
                    }
                }
                _selectedIds.Clear();
                _isBusy = false;

                // The connection error is shown only when the login controller supports async
                // login.
                if (LoginController.Instance.supportsAsyncLogin)
                {
                    ConnectionErrorHandler.ShowConnectionError(response);
                }
            }

            if (processingViewControllerStillPresent)
            {
                ProcessingViewController.Dismiss();
            }

        }

        /// <summary>
        /// Ends a sign-in. On success each pending network's id is recorded locally and the account
        /// id cache is replaced from the response. On either outcome each pending callback is
        /// called once and removed, and the user flow begun in SignInToNetwork is ended or failed.
        /// </summary>
        public void ProcessSocialSignInResult(bool success, ResponseMessage response)
        {
            JalneLioSocialSignOnTracker.TrackSocialSignOnEvent(false, "loginFlow", null, "ProcessSocialSigninResult", success ? "success" : "failed", null, null);
            CrashReporterController.Instance.LeaveBreadcrumb(string.Format("ProcessSocialSigninResult: {0}", success));
            foreach (string networkName in _selectedIds.Keys)
            {
                if (success)
                {
                    _socialIdentityManager.UpdateSocialId(_selectedIds.GetValueOrDefault<string, string>(networkName), networkName);
                }

                SocialSignInCallback callback = _socialNetworkSignInCallbacks.GetValueOrDefault<string, SocialSignInCallback>(networkName);
                if (callback != null)
                {
                    callback(success, response, false);
                    _socialNetworkSignInCallbacks.Remove(networkName);
                }
                // Same key format as the BeginUserflow call in SignInToNetwork, so the flow
                // started there is the one closed here.
                string breadCrumb = string.Format("SignInToNetwork: {0}", networkName);

                if (success)
                {
                    CrashReporterController.Instance.EndUserflow(breadCrumb);
                }
                else
                {
                    CrashReporterController.Instance.FailUserflow(breadCrumb);
                }
            }
            if (success)
            {
                _socialIdsWithSocialAccount = response.GetSocialIdsWithSocialAccountFromSocialSignInResponse();
            }
            // The pending ids, the parameters and the busy flag are reset only after the callbacks
            // run. A callback that starts a new sign-in is therefore still refused as busy.
            _selectedIds.Clear();
            _additionalSignInParams.Clear(false);
            _isBusy = false;

            // After JumpToTitleScreen the flag is consumed here and the processing dialog is not
            // dismissed; otherwise the dialog is dismissed.
            if (_isLoadingDifferentAccount)
            {
                _isLoadingDifferentAccount = false;
            }
            else
            {
                ProcessingViewController.Dismiss();
            }
        }

        /// <summary>
        /// Signs the account out of a network on the server. A busy manager is refused unless
        /// SocialSignOnApiVersion equals "1.5", in which case the call goes ahead even while
        /// _isBusy is set.
        /// </summary>
        public void SignOutOfNetwork(string network, SocialSignOutCallback callback)
        {
            string breadcrumb = string.Format("SignOutOfNetwork: {0}", network);
            CrashReporterController.Instance.BeginUserflow(breadcrumb, 0);
            CrashReporterController.Instance.LeaveBreadcrumb(string.Format("{0}: {1}", breadcrumb, SharedConstants.Instance.SocialSignOnApiVersion));

            if (_isBusy && !SharedConstants.Instance.SocialSignOnApiVersion.Equals("1.5"))
            {
                CrashReporterController.Instance.LeaveBreadcrumb("SocialSignon was busy");
                CrashReporterController.Instance.FailUserflow(breadcrumb);
                if (callback != null)
                {
                    callback(false, null);
                }
                return;
            }

            string socialId = _socialIdentityManager.GetSocialId(network);
            // With no local id there is nothing to sign out. The callback reports success, while
            // the user flow is recorded as failed.
            if (string.IsNullOrEmpty(socialId))
            {
                CrashReporterController.Instance.LeaveBreadcrumb("No social network id");
                CrashReporterController.Instance.FailUserflow(breadcrumb);
                if (callback != null)
                {
                    callback(true, null);
                }
                return;
            }

            _isBusy = true;
            _socialNetworkSignOutCallbacks[network] = callback;

            Dictionary<string, string> selectedIds = new Dictionary<string, string>()
            {
                {network, socialId}
            };

            // With ShouldSignOutOfAllNetworks, _selectedIds receives every signed-in network, so
            // the result handler logs out, re-enables and calls back for each of them.
            if (SharedConstants.Instance.ShouldSignOutOfAllNetworks)
            {
                _selectedIds.CopyFrom(_socialIdentityManager.GetSignedInSocialIds());
            }
            else
            {
                _selectedIds = selectedIds;
            }

            JalneLioSocialSignOnTracker.TrackSocialSignOnEvent(false, "loginFlow", null, "SignOutOfNetwork", string.Empty, null, network);
            ProcessingViewController.Present(new ProcessingViewController("ProcessingViewDialog"), ViewPresentation.Immediate);

            SocialSignOutRequest socialSignOutRequest = new SocialSignOutRequest();
            socialSignOutRequest.SendRequest(selectedIds);
        }

        /// <summary>
        /// On success every pending network is silently logged out locally and in its platform SDK,
        /// then re-enabled for social sign-on with its id, before its callback runs. Afterwards the
        /// account id cache is emptied. If no network is left signed in and the server reports that
        /// the user was reloaded, the client relogs.
        /// </summary>
        public void ProcessSocialSignOutResult(bool success, ResponseMessage response)
        {
            ProcessingViewController.Dismiss();
            // Unlike the sign-in result, busy is cleared before the callbacks run, so a callback
            // can start another request.
            _isBusy = false;
            JalneLioSocialSignOnTracker.TrackSocialSignOnEvent(false, "loginFlow", null, "ProcessSocialSignoutResult", success ? "success" : "failed", null, null);
            CrashReporterController.Instance.LeaveBreadcrumb(string.Format("ProcessSocialSignOutResult: {0}", success));
            if (success)
            {
                HandleSilentLogOutOfSocialIds(_selectedIds);
            }

            foreach (string networkName in _selectedIds.Keys)
            {
                if (success)
                {
                    _socialIdentityManager.EnableSocialSignOn(networkName, _selectedIds[networkName]);
                }

                SocialSignOutCallback callback = _socialNetworkSignOutCallbacks.GetValueOrDefault<string, SocialSignOutCallback>(networkName);
                if (callback != null)
                {
                    callback(success, response);
                    _socialNetworkSignOutCallbacks.Remove(networkName);
                }

                string breadCrumb = string.Format("SignOutFromNetwork: {0}", networkName);

                if (success)
                {
                    CrashReporterController.Instance.EndUserflow(breadCrumb);
                }
                else
                {
                    CrashReporterController.Instance.FailUserflow(breadCrumb);
                }
            }
            _selectedIds.Clear();

            if (success)
            {
                _socialIdsWithSocialAccount.Clear();
                HandlePostSignOutIfNecessary(response.UserReloadedFromSocialSignOutResponseMessage());
            }
        }

        #region Helpers

        /// <summary>
        /// Thin pass-throughs to the identity manager. Enabling through this method passes a null
        /// social id.
        /// </summary>
        public void EnableSocialSignOn(string network)
        {
            _socialIdentityManager.EnableSocialSignOn(network, null);
        }

        public void DisableSocialSignOn(string network, string socialId)
        {
            _socialIdentityManager.DisableSocialSignOn(network, socialId);
        }

        public string GetSocialId(string network)
        {
            return _socialIdentityManager.GetSocialId(network);
        }

        public bool IsSocialSignOnDisabled(string network, string socialId)
        {
            return _socialIdentityManager.IsSocialSignOnDisabled(network, socialId);
        }

        public List<string> GetListOfSignedInNetworks()
        {
            return _socialIdentityManager.GetListOfSignedInNetworks();
        }

        public bool DoSignedInSocialIdsContainNetwork(string network)
        {
            return _socialIdentityManager.DoSignedInSocialIdsContainNetwork(network);
        }

        public void UpdateAdditionalIds(ProtobufMessage message, string network)
        {
            _socialIdentityManager.UpdateAdditionalIds(message, network);
        }

        public void RemoveAdditionalIds(string network)
        {
            _socialIdentityManager.RemoveAdditionalIds(network);
        }
        #endregion /* Helpers */

        #region Private functions

        /// <summary>
        /// Deferred facebook logout from HandleOnLoginSuccess. It runs on the profile-initialized
        /// event and unsubscribes itself, so each subscription fires once.
        /// </summary>
        private void HandleFacebookLogoutOnSoomlaInitialized()
        {
            _socialIdentityManager.RemoveSocialId("facebook");
            FacebookManager.Instance.Logout(true);

            ProfileEvents.OnSoomlaProfileInitialized -= HandleFacebookLogoutOnSoomlaInitialized;
        }

        /// <summary>
        /// Shows the current profile first and the conflicting one second, and
        /// HandleSignInProfileSelectionResult receives the pick. This dialog always gets false as
        /// its last argument, while the sign-out dialog passes userWillGetTransferred.
        /// </summary>
        private void ShowSignInSelectProfiles(ProtobufMessage conflictProfileMessage)
        {
            if (_conflictingSocialUserViewController != null)
            {
                ISocialUserProfileFactory factory = SocialUserProfileFactory.GetFactory();
                if (factory != null)
                {
                    ISocialUserProfile profile1 = factory.GetSocialUserProfileFromMessage(conflictProfileMessage);
                    ISocialUserProfile profile2 = factory.GetCurrentProfile();
                    List<ISocialUserProfile> profiles = new List<ISocialUserProfile>() { profile2, profile1 };
                    _conflictingSocialUserViewController.ShowView(profiles, HandleSignInProfileSelectionResult, false);
                }
            }
        }

        /// <summary>
        /// Picking the other profile signs out locally of every network, sends the sign-in for the
        /// pending ids and reloads in WaitForGameData mode; busy stays set until
        /// ProcessSocialSignInResult. Keeping the current profile calls each pending callback with
        /// userCancelled true, signs out of only the pending networks and frees the manager.
        /// </summary>
        private void HandleSignInProfileSelectionResult(ISocialUserProfile selectedProfile)
        {
            JalneLioSocialSignOnTracker.TrackSocialSignOnEvent(false, "loginFlow", null, "HandleSignInProfileSelectionResult", null, null, selectedProfile.IsCurrentProfile.ToString());
            if (!selectedProfile.IsCurrentProfile)
            {
                CrashReporterController.Instance.LeaveBreadcrumb("SocialSignon conflict: selecting other user");
                // Local ids are removed before the request goes out, and the sign-in result then
                // records the newly chosen ids.
                HandleSilentLogOutOfSocialIds(_socialIdentityManager.GetSignedInSocialIds());
                SocialSignInRequest socialSignInRequest = new SocialSignInRequest();
                socialSignInRequest.SendRequest(_selectedIds, _additionalSignInParams);

                JumpToTitleScreen(ReloadMode.WaitForGameData);
            }
            else
            {
                CrashReporterController.Instance.LeaveBreadcrumb("SocialSignon conflict: keeping the same user");
                foreach (string networkName in _selectedIds.Keys)
                {
                    SocialSignInCallback callback = _socialNetworkSignInCallbacks.GetValueOrDefault<string, SocialSignInCallback>(networkName);
                    if (callback != null)
                    {
                        callback(false, null, true);
                        _socialNetworkSignInCallbacks.Remove(networkName);
                    }
                }
                HandleSilentLogOutOfSocialIds(_selectedIds);
                _selectedIds.Clear();
                _isBusy = false;
            }
        }

        /// <summary>
        /// Builds the profile shown next to the current one. It uses the server's profile when one
        /// is sent, otherwise the current profile as a guest if the user will be transferred,
        /// otherwise an empty profile.
        /// </summary>
        private void ShowSignOutSelectProfiles(ProtobufMessage conflictProfileMessage, bool userWillGetTransferred)
        {
            if (_conflictingSocialUserViewController != null)
            {
                ISocialUserProfileFactory factory = SocialUserProfileFactory.GetFactory();
                if (factory != null)
                {
                    ISocialUserProfile profile;
                    if (conflictProfileMessage != null)
                    {
                        profile = factory.GetSocialUserProfileFromMessage(conflictProfileMessage);
                    }
                    else if (userWillGetTransferred)
                    {
                        profile = factory.GetCurrentProfileAsGuest();
                    }
                    else
                    {
                        profile = factory.GetEmptyUserProfile();
                    }
                    ISocialUserProfile profile2 = factory.GetCurrentProfile();
                    List<ISocialUserProfile> profiles = new List<ISocialUserProfile>() { profile2, profile };
                    _conflictingSocialUserViewController.ShowView(profiles, HandleSignOutProfileSelectionResult, userWillGetTransferred);
                }
            }
        }

        /// <summary>
        /// Acts only when SocialSignOnApiVersion equals "1.5"; for any other version it returns
        /// without changing state. Choosing the other profile calls the stored attempt callback and
        /// leaves busy set. Keeping the current profile frees the manager, then either shows a
        /// reconnect prompt for gamecenter or re-authenticates googleplay. In both cases the
        /// callback is dropped afterwards.
        /// </summary>
        private void HandleSignOutProfileSelectionResult(ISocialUserProfile selectedProfile)
        {
            if (!SharedConstants.Instance.SocialSignOnApiVersion.Equals("1.5"))
            {
                return;
            }

            if (!selectedProfile.IsCurrentProfile)
            {
                CrashReporterController.Instance.LeaveBreadcrumb("Signout profile selection: picked other profile");
                if (_socialSignOutAttemptCallback != null)
                {
                    _socialSignOutAttemptCallback();
                }
            }
            else
            {
                CrashReporterController.Instance.LeaveBreadcrumb("Signout profile selection: picked same profile");
                _isBusy = false;
                if (selectedProfile.Network.Equals("gamecenter"))
                {
                    SocialSignOnMessagePresenterFactory.GetSocialSignOnMessagePresenter().ShowReconnectToGameCenterView();
                }
                else if (selectedProfile.Network.Equals("googleplay"))
                {
                    SocialPlatformUtils.Instance.Authenticate(false);
                }
            }
            _socialSignOutAttemptCallback = null;
        }

        /// <summary>
        /// Only the dictionary's keys are used. Each network loses its local id, and facebook,
        /// gamecenter and googleplay are also logged out of their SDK; any other network only loses
        /// the local id.
        /// </summary>
        private void HandleSilentLogOutOfSocialIds(Dictionary<string, string> socialIds)
        {
            foreach (string networkName in socialIds.Keys)
            {
                CrashReporterController.Instance.LeaveBreadcrumb(string.Format("SilentLogout: {0}", networkName));

                _socialIdentityManager.RemoveSocialId(networkName);
                if (networkName.Equals("facebook"))
                {
                    FacebookManager.Instance.Logout(true);
                }
                else if (networkName.Equals("gamecenter") || networkName.Equals("googleplay"))
                {
                    SocialPlatformUtils.Instance.SignOut(true);
                }
            }
        }

        /// <summary>
        /// Relogs only when no network remains signed in and the server reports that the user was
        /// reloaded. If ids are left, nothing happens; if none are left but there was no reload,
        /// only the tracking event and breadcrumb are recorded.
        /// </summary>
        private void HandlePostSignOutIfNecessary(bool userReloaded)
        {
            var signedInSocialIds = _socialIdentityManager.GetSignedInSocialIds();
            if (signedInSocialIds == null || signedInSocialIds.IsEmpty())
            {
                JalneLioSocialSignOnTracker.TrackSocialSignOnEvent(false, "loginFlow", null, "HandlePostSignOutIfNecessary", null, null, null);
                CrashReporterController.Instance.LeaveBreadcrumb("PostSignOut login");

                if (userReloaded)
                {
                    JumpToTitleScreen(ReloadMode.Relogin);
                }
            }
        }

        /// <summary>
        /// Switches the client to another account. It sets _isLoadingDifferentAccount so the next
        /// login success or sign-in result skips its usual step, then announces the switch and
        /// clears the game context cache, per-user prefs and change events before reloading.
        /// Relogin destroys every scene object and managed singleton before loading the login
        /// scene; WaitForGameData loads the loading scene and waits for the next API response.
        /// </summary>
        public void JumpToTitleScreen(ReloadMode reloadMode)
        {
            CrashReporterController.Instance.LeaveBreadcrumb(string.Format("JumpToToTitleScreen: {0}", reloadMode));
            _isLoadingDifferentAccount = true;
            OnWillSwitchUser();

            GameContextController gameContextController = UnityEngine.Object.FindObjectOfType<GameContextController>();
            if (gameContextController != null)
            {
                gameContextController.ClearFullCache(false);
            }
            ClearUserPlayerPrefs();

            ChangeEventController.Instance.ResetChangeEventController();
            if (reloadMode == ReloadMode.Relogin)
            {
                GameObjectExtensions.DestroyAllObjectsInScene();
                ManagedSingletonDictionary.DestroyAllManagedSingletons();

                SceneManagerUtilsExtensions.LoadSceneDelayed(kLoginSceneName);
            }
            else
            {
                CoroutineHelper.StartCoroutine(ShowLoadingSceneAndWaitForGCUpdate(), null, false);
            }
        }

        /// <summary>
        /// Deletes the saved friend list page and its expiry, and marks every quest in the quest
        /// map loaded at call time as seen.
        /// </summary>
        private void ClearUserPlayerPrefs()
        {
            // Friend page
            PlayerPrefs.DeleteKey("FRIEND_LIST_PAGE_NUMBER");
            PlayerPrefs.DeleteKey("FRIEND_LIST_PAGE_NUMBER_EXPIRATION");

            // Seen flags
            var questMap = QuestManager.Instance.QuestMap;

            foreach (int questDefinitionId in questMap.Keys)
            {
                SeenFlagManager.MarkSeen(questDefinitionId.ToString(), SeenFlagType.Quest, false);
            }
        }

        /// <summary>
        /// Turns off the asset manager's handling of game-context updates and loads the loading
        /// scene. Only after that load completes does it subscribe to API success and error, so it
        /// reacts to the first request that finishes after that point.
        /// </summary>
        private IEnumerator ShowLoadingSceneAndWaitForGCUpdate()
        {
            AssetManager.Instance.disableOnGameContextUpdated = true;
            var levelLoad = SceneManager.LoadSceneAsync(SceneLoader.Instance.loadingScene);
            yield return levelLoad;

            var stormAPI = StormAPILocator.GetAPI();
            stormAPI.APIRequestSuccess += HandleAPIRequestSuccess;
            stormAPI.APIRequestError += HandleAPIRequestError;
        }

        /// <summary>
        /// The first API success restores the flag and removes both handlers, so only one response
        /// is acted on, and then loads the default destination scene.
        /// </summary>
        void HandleAPIRequestSuccess(IAPIRequest request, ResponseMessage response)
        {
            AssetManager.Instance.disableOnGameContextUpdated = false;

            var stormAPI = StormAPILocator.GetAPI();
            stormAPI.APIRequestSuccess -= HandleAPIRequestSuccess;
            stormAPI.APIRequestError -= HandleAPIRequestError;

            CoroutineHelper.StartCoroutine(ShowDefaultDestinationScene(), null, false);
        }

        /// <summary>
        /// On error the flag is restored and both handlers are removed, but no scene is loaded. The
        /// connection error is shown only with async login support.
        /// </summary>
        void HandleAPIRequestError(IAPIRequest request, ResponseMessage response)
        {
            AssetManager.Instance.disableOnGameContextUpdated = false;

            var stormAPI = StormAPILocator.GetAPI();
            stormAPI.APIRequestSuccess -= HandleAPIRequestSuccess;
            stormAPI.APIRequestError -= HandleAPIRequestError;

            if (LoginController.Instance.supportsAsyncLogin)
            {
                ConnectionErrorHandler.ShowConnectionError(response);
            }
        }

        /// <summary>
        /// OnDidChangeUserFromSocialSignIn is raised only after the destination scene has fully
        /// loaded.
        /// </summary>
        private IEnumerator ShowDefaultDestinationScene()
        {
            var levelLoad = SceneManager.LoadSceneAsync(SceneLoader.Instance.defaultDestinationScene);
            yield return levelLoad;

            OnDidChangeUserFromSocialSignIn();
        }

        #endregion /* Private functions */

        #region Social Profile Request management

        /// <summary>
        /// Each request object observes its own request, and both outcomes go to
        /// ProcessSocialUserProfileRequestResult on Instance with the matching success flag.
        /// </summary>
        private class SocialUserProfileRequest : IAPIRequestObserver
        {
            public void SendRequest(Dictionary<string, string> socialIds)
            {
                SocialUserProfileRequestMessage socialUserProfileRequestMessage = new SocialUserProfileRequestMessage().Initialize(socialIds);
                RequestBuilder requestBuilder = new RequestBuilder(socialUserProfileRequestMessage);
                requestBuilder.WithObserver(this).Perform();
            }

            public void OnAPIRequestSuccess(IAPIRequest request, ResponseMessage response)
            {
                SocialSignOnManager.Instance.ProcessSocialUserProfileRequestResult(true, response);
            }

            public void OnAPIRequestError(IAPIRequest request, ResponseMessage response)
            {
                SocialSignOnManager.Instance.ProcessSocialUserProfileRequestResult(false, response);
            }
        }

        #endregion /* Social Profile Request management */

        #region Social Sign In Request management

        /// <summary>
        /// Routes the sign-in outcome to ProcessSocialSignInResult, which reads the manager's
        /// _selectedIds rather than the ids sent here.
        /// </summary>
        private class SocialSignInRequest : IAPIRequestObserver
        {
            public void SendRequest(Dictionary<string, string> socialIds, SocialNetworkSignInParameters additionalParameters)
            {
                SocialSignInMessage socialSignInMessage = new SocialSignInMessage().Initialize(socialIds, additionalParameters);
                RequestBuilder requestBuilder = new RequestBuilder(socialSignInMessage);
                requestBuilder.WithObserver(this).Perform();
            }

            public void OnAPIRequestSuccess(IAPIRequest request, ResponseMessage response)
            {
                SocialSignOnManager.Instance.ProcessSocialSignInResult(true, response);
            }

            public void OnAPIRequestError(IAPIRequest request, ResponseMessage response)
            {
                SocialSignOnManager.Instance.ProcessSocialSignInResult(false, response);
            }
        }

        #endregion /* Social Sign In Request management */

        #region Social Sign Out Attempt Request management

        /// <summary>
        /// Routes the sign-out attempt outcome to ProcessSocialSignOutAttemptRequestResult on
        /// Instance.
        /// </summary>
        private class SocialSignOutAttemptRequest : IAPIRequestObserver
        {
            public void SendRequest(Dictionary<string, string> socialIds)
            {
                SocialSignOutAttemptRequestMessage socialSignOutAttemptRequestMessage = new SocialSignOutAttemptRequestMessage().Initialize(socialIds);
                RequestBuilder requestBuilder = new RequestBuilder(socialSignOutAttemptRequestMessage);
                requestBuilder.WithObserver(this).Perform();
            }

            public void OnAPIRequestSuccess(IAPIRequest request, ResponseMessage response)
            {
                SocialSignOnManager.Instance.ProcessSocialSignOutAttemptRequestResult(true, response);
            }

            public void OnAPIRequestError(IAPIRequest request, ResponseMessage response)
            {
                SocialSignOnManager.Instance.ProcessSocialSignOutAttemptRequestResult(false, response);
            }
        }

        #endregion /* Social Sign Out Attempt Request management */

        #region Social Sign Out Request management

        /// <summary>
        /// Routes the sign-out outcome to ProcessSocialSignOutResult, which works from _selectedIds
        /// and the stored sign-out callbacks.
        /// </summary>
        private class SocialSignOutRequest : IAPIRequestObserver
        {
            public void SendRequest(Dictionary<string, string> socialIds)
            {
                SocialSignOutMessage socialSignOutMessage = new SocialSignOutMessage().Initialize(socialIds);
                RequestBuilder requestBuilder = new RequestBuilder(socialSignOutMessage);
                requestBuilder.WithObserver(this).Perform();
            }

            public void OnAPIRequestSuccess(IAPIRequest request, ResponseMessage response)
            {
                SocialSignOnManager.Instance.ProcessSocialSignOutResult(true, response);
            }

            public void OnAPIRequestError(IAPIRequest request, ResponseMessage response)
            {
                SocialSignOnManager.Instance.ProcessSocialSignOutResult(false, response);
            }
        }

        #endregion /* Social Sign Out Request management */
    }
}
