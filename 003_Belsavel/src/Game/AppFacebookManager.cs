/*
 * Connects the game's Facebook features to the shared social layer: login and logout, friend
 * invites, gifts and requests, start-up popups, and leaderboard setup. A lazily created singleton
 * subscribes once to the social layer's login events, and each Login call stores the follow-up
 * actions those handlers run. Start-up dialogs are rate-limited with launch counters, timestamps
 * and a short history kept in PlayerPrefs. Leaderboards get made-up entries until five places are
 * filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Belsavel.Core;


namespace Belsavel.Game
{
    /// <summary>
    /// Reached through Instance; the constructor wires the login and app-death handlers that the
    /// rest of the class depends on.
    /// </summary>
    public class AppFacebookManager
    {
        /// <summary>
        /// The first argument is a key into the app strings, not display text; the second is true
        /// when the user cancelled rather than hit an error.
        /// </summary>
        public delegate void LoginFailureAction(string messageAppStringKey, bool userCancelled);

        /// <summary>
        /// Created on first read of Instance and kept for the life of the process.
        /// </summary>
        static AppFacebookManager _instance;

        /// <summary>
        /// Replaced on every Login call, so only the most recent caller's actions run when a login
        /// result arrives.
        /// </summary>
        System.Action _postLoginSuccessAction;
        LoginFailureAction _postLoginFailureAction;

        /// <summary>
        /// Turns off the social layer's own login dialogs, so HandleLoginSuccess and
        /// HandleLoginFailure are what the user sees after a login.
        /// </summary>
        public AppFacebookManager ()
        {
            Belsavel.Social.FacebookManager.Instance.disableLoginSuccessDialog = true;
            Belsavel.Social.FacebookManager.Instance.disableLoginFailureDialog = true;

            Belsavel.Social.FacebookManager.OnLoginSuccess += HandleLoginSuccess;
            Belsavel.Social.FacebookManager.OnLoginFailure += HandleLoginFailure;

            Belsavel.Social.FacebookHelper.FBAppDiedCallback += OnFBAppKilled;
        }

        public static AppFacebookManager Instance
        {
            get {
                if (_instance == null) {
                    _instance = new AppFacebookManager();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Clears any processing view left up when the Facebook flow does not return, such as the
        /// one Invite presents.
        /// </summary>
        private void OnFBAppKilled()
        {
            // FB didn't complete, FB app possibly got killed
            Belsavel.UI.ProcessingViewController.Dismiss();
        }

        /// <summary>
        /// With no success action, the result is the standard connect-success dialog; a null
        /// failure action is allowed and skipped in HandleLoginFailure.
        /// </summary>
        public void Login (System.Action postLoginSuccessAction = null, LoginFailureAction postLoginFailureAction = null)
        {
            if (postLoginSuccessAction == null) {
                _postLoginSuccessAction = ShowFBConnectSuccess;
            }
            else {
                _postLoginSuccessAction = postLoginSuccessAction;
            }

            _postLoginFailureAction = postLoginFailureAction;

            Belsavel.Social.FacebookManager.Instance.Login();
        }

        /// <summary>
        /// When the sign-on API version is exactly "1.5", the user is logged out at once with no
        /// confirmation; any other value shows a confirmation dialog.
        /// </summary>
        public void Logout ()
        {
            string socialSignOnApiVersion = Belsavel.Core.AppConstants.SharedConstants.Instance.SocialSignOnApiVersion;
            if (socialSignOnApiVersion.Equals("1.5")){

                Belsavel.Social.FacebookManager.Instance.Logout(false);
                return;
            }

            string ok = Belsavel.Core.AppStrings.Instance.StringForKey("FB_LOGOUT_DIALOG:BUTTON_TEXT");

            // Logout only happens in the button callback, so dismissing the dialog another way
            // leaves the session connected.
            Belsavel.UI.MessageViewController message = new Belsavel.UI.MessageViewController(Belsavel.Core.AppStrings.Instance.StringForKey("FB_LOGOUT_DIALOG:HEADER_TEXT"),
                                                                       Belsavel.Core.AppStrings.Instance.StringForKey("FB_LOGOUT_DIALOG:BODY_TEXT"),
                                                                       "MessageDialog",
                                                                       ok, null,
                                                                       () => {
                                                                           // log out
                                                                           Belsavel.Social.FacebookManager.Instance.Logout(false);
                                                                       },
                                                                       null,
                                                                       true, true, true);
            Belsavel.UI.MessageViewController.Present(message);
        }

        /// <summary>
        /// Shows a processing view first; AddAppRequestSuccess, AddAppRequestFailed and
        /// HandleLoginFailure each dismiss it, whichever way the request ends.
        /// </summary>
        public void Invite()
        {
            Belsavel.UI.ProcessingViewController.Present(new Belsavel.UI.ProcessingViewController("ProcessingViewDialog"));

            var message = Belsavel.Core.AppStrings.Instance.StringForKey("FB_CONNECT:INVITE_FRIENDS_MESSAGE");
            // A missing or empty string for the key falls back to the fixed English text, so the
            // request always carries a message.
            if (string.IsNullOrEmpty(message))
            {
                message = "Invite Friends";
            }

            // HandleLoginFailure is passed as the login-failure callback, so a login failure
            // during an invite also shows the failure dialog unless the user cancelled.
            Belsavel.Social.FacebookHelper.Instance.AddAppRequest(message,
                    null,
                    Belsavel.Core.AppStrings.Instance.StringForKey("FB_CONNECT:HEADER:INVITE_FRIENDS"),
                    null,
                    AddAppRequestSuccess,
                    AddAppRequestFailed,
                    HandleLoginFailure);
        }

        //sends a Gift
        public void SendGifts(List<string> fbuids, int itemId, string message, string dialogTitle)
        {
            // Records the recipients with ThirdPartyFacebookManager before the gift is sent
            // through the gifting model.
            ThirdPartyFacebookManager.Instance.DidSendGifts(fbuids);

            Belsavel.Social.FBGiftingModel.Instance.SendGift(
                    fbuids, itemId, message, dialogTitle, null, null, null);
        }

        //sends a Ask
        public void SendRequests(List<string> fbuids, int itemId, string message, string dialogTitle)
        {
            // Records the recipients before the request goes out; the gifting model gets the same
            // arguments as for a gift plus an extra zero.
            ThirdPartyFacebookManager.Instance.DidSendGiftRequests(fbuids);

            Belsavel.Social.FBGiftingModel.Instance.SendRequests(
                    fbuids, 0, itemId, message, dialogTitle, null, null, null);
        }

        /// <summary>
        /// The request id and recipient list are ignored; success and failure both just close the
        /// processing view.
        /// </summary>
        void AddAppRequestSuccess(string requestId, List<string> recipients)
        {
            Belsavel.UI.ProcessingViewController.Dismiss();
        }

        void AddAppRequestFailed(string message)
        {
            Belsavel.UI.ProcessingViewController.Dismiss();
        }

        /// <summary>
        /// Login always sets this action before starting, to the caller's action or to
        /// ShowFBConnectSuccess.
        /// </summary>
        void HandleLoginSuccess()
        {
            _postLoginSuccessAction();
        }

        /// <summary>
        /// A cancelled login closes the processing view quietly; any other failure also shows the
        /// connect-failure dialog. The caller's failure action runs in both cases.
        /// </summary>
        void HandleLoginFailure(string messageAppStringKey, bool userCancelled)
        {
            Belsavel.UI.ProcessingViewController.Dismiss();

            if (!userCancelled) {
                var messageController = new FBConnectFailureViewController();
                FBConnectFailureViewController.Present(messageController, Belsavel.UI.ViewPresentation.Immediate);
            }

            if ( _postLoginFailureAction != null) {
                _postLoginFailureAction(messageAppStringKey, userCancelled);
            }
        }

        /// <summary>
        /// The reward section is shown only when ShouldAwardLoginIncentive allows it; the amount is
        /// the configured first-login bonus.
        /// </summary>
        public void ShowFBConnectSuccess()
        {
            var messageController = new FBConnectSuccessViewController() {
                showRewards = ShouldAwardLoginIncentive(),
                rewardAmount = Belsavel.Core.GameContextModel<AppConstantsMessage, AppConstants>.Instance.FacebookInitialLoginBonusFavor()
            };

            FBConnectSuccessViewController.Present(messageController, Belsavel.UI.ViewPresentation.Immediate);
        }

        /// <summary>
        /// True only for a user who is not connected, whom the social layer still allows a reward,
        /// and who has declined enough times. With a threshold of 2, one decline returns false and
        /// two return true.
        /// </summary>
        public bool ShouldAwardLoginIncentive()
        {
            if (Belsavel.Social.FacebookManager.Instance.IsConnected()) {
                return false;
            }

            if (!Belsavel.Social.FacebookManager.Instance.ShouldAwardLoginIncentive()) {
                return false;
            }

            int threshold = Belsavel.Core.GameContextModel<AppConstantsMessage, AppConstants>.Instance.FacebookDialogConstants.incentivizationThreshold;
            int declines = Belsavel.Core.GameContextModel<AppUserInfoMessage, AppUserInfo>.Instance.NumberOfTimesDeclinedFBConnect;
            if (declines < threshold) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Energy gained is the item's own quantity times the number received, so an item worth 5
        /// received 3 times adds 15.
        /// </summary>
        public void ReceivedGift(int itemId, int quantity)
        {
            Belsavel.Game.Items.IAppItem appItem = Belsavel.Items.ItemFactory.LoadById<Belsavel.Game.Items.IAppItem>(itemId);
            Belsavel.Energy.EnergyManager.Instance.AddToEnergy(appItem.Item.Quantity * quantity);
        }

        /// <summary>
        /// Used as the only format argument for each message-text method below.
        /// </summary>
        public string MyName()
        {
            return Belsavel.Core.UserInfo.Instance.Name;
        }

        /// <summary>
        /// Each of these methods formats a localized template with the user's name, so the template
        /// decides where the name appears.
        /// </summary>
        public string SendGiftMessageText()
        {
            return string.Format(Belsavel.Core.AppStrings.Instance.StringForKey("FB_DIALOG:SEND_GIFT_MESSAGE"),
                MyName());
        }

        public string SendRequestMessageText()
        {
            return string.Format(Belsavel.Core.AppStrings.Instance.StringForKey("FB_DIALOG:SEND_REQUEST_MESSAGE"), MyName());
        }

        public string SendGateRequestMessageText()
        {
            return string.Format(Belsavel.Core.AppStrings.Instance.StringForKey("GATE:FRIEND_NEEDS_GATE_HELP"), MyName());
        }

        public string AcceptAndResendGiftMessageText()
        {
            return string.Format(Belsavel.Core.AppStrings.Instance.StringForKey("FB_DIALOG:ACCEPT_AND_RESEND_GIFT_MESSAGE"),
                MyName());
        }

        public string AcceptRequestMessageText()
        {
            return string.Format(Belsavel.Core.AppStrings.Instance.StringForKey("FB_DIALOG:ACCEPT_REQUEST_MESSAGE"), MyName());
        }

        /// <summary>
        /// The counter only grows while a reward is still possible, and it feeds the threshold
        /// check in ShouldAwardLoginIncentive.
        /// </summary>
        public void DeclinedToConnectToFacebook()
        {
            if (!Belsavel.Social.FacebookManager.Instance.ShouldAwardLoginIncentive()) {
                return;
            }

            Belsavel.Core.GameContextModel<AppUserInfoMessage, AppUserInfo>.Instance.NumberOfTimesDeclinedFBConnect++;
        }

        const string _FB_CONNECT_LAST_SHOWING_INTERVAL_KEY = "FBConnectLastShowingInterval";
        /// <summary>
        /// Connected and non-connected users follow separate start-up rules with their own
        /// PlayerPrefs keys.
        /// </summary>
        public void ShowAppStartDialog()
        {
            if (Belsavel.Social.FacebookManager.Instance.IsConnected()) {
                ShowFBConnectedAppStartDialog();
            }
            else {
                ShowNonFBConnectedAppStartDialog();
            }
        }

        /// <summary>
        /// Shows the connect dialog once every connectDialogInterval launches. With an interval of
        /// 3, stored counts go 0→1, 1→2, then 2→3, which shows the dialog and stores 3 % 3 = 0. An
        /// interval of 1 shows it on every launch, and an interval of 0 makes the modulo throw
        /// DivideByZeroException.
        /// </summary>
        void ShowNonFBConnectedAppStartDialog()
        {
            int connectDialogInterval = Belsavel.Core.GameContextModel<AppConstantsMessage, AppConstants>.Instance.FacebookDialogConstants.connectDialogInterval;

            int lastShownInterval = UnityEngine.PlayerPrefs.GetInt(_FB_CONNECT_LAST_SHOWING_INTERVAL_KEY) + 1;
            // The wrapped count is saved before the comparison, which uses the unwrapped value, so
            // the cycle keeps going whether or not the dialog appears.
            UnityEngine.PlayerPrefs.SetInt(_FB_CONNECT_LAST_SHOWING_INTERVAL_KEY, lastShownInterval % connectDialogInterval);

            if (connectDialogInterval == lastShownInterval) {
                SocialDialogHelper.ShowDialogWithType(SocialDialogType.FBConnect, Belsavel.UI.ViewPresentation.Background);
            }
        }

        const string _APP_START_TYPE_HISTORY_KEY = "AppStartTypeHistory";
        const string _APP_START_LAST_TIME_KEY = "AppStartLastTime";
        const string _APP_START_LAST_SHOWING_INTERVAL_KEY = "AppStartLastShowingInterval";
        /// <summary>
        /// Picks an Invite or Inbox popup, shows it, then saves the time and a trimmed history of
        /// shown types. The history lets Inbox avoid repeating within the recent window.
        /// </summary>
        void ShowFBConnectedAppStartDialog()
        {
            int appStartPopupInterval = Belsavel.Core.GameContextModel<AppConstantsMessage, AppConstants>.Instance.FacebookDialogConstants.appStartPopupInterval;
            int appStartInboxInterval = Belsavel.Core.GameContextModel<AppConstantsMessage, AppConstants>.Instance.FacebookDialogConstants.appStartInboxInterval;
            int appStartInboxMinMessages = Belsavel.Core.GameContextModel<AppConstantsMessage, AppConstants>.Instance.FacebookDialogConstants.appStartInboxMinMessages;

            // The launch counter is saved before the should-show check, so it advances on every
            // launch, as in the non-connected path.
            int lastShownInterval = UnityEngine.PlayerPrefs.GetInt(_APP_START_LAST_SHOWING_INTERVAL_KEY) + 1;
            UnityEngine.PlayerPrefs.SetInt(_APP_START_LAST_SHOWING_INTERVAL_KEY, lastShownInterval % appStartPopupInterval);
            long lastShownTime = Belsavel.Core.PlayerPrefsX.GetLong(_APP_START_LAST_TIME_KEY);

            // When this returns early, the timestamp and history stay unchanged, so the time
            // condition keeps counting from the last popup actually shown.
            if (!ShouldShowFBConnectedAppStartDialog(lastShownInterval, lastShownTime)) {
                return;
            }

            Belsavel.Energy.EnergyManager energyManager = Belsavel.Energy.EnergyManager.Instance;

            int[] showingHistory = Belsavel.Core.PlayerPrefsX.GetIntArray(_APP_START_TYPE_HISTORY_KEY);
            List<int> history = new List<int>();
            history.AddRange(showingHistory);

            // This default may be overridden by the check below
            SocialDialogType type = SocialDialogType.Invite;

            // An empty history means no popup has been recorded yet, and then Invite is always
            // used.
            if (history.Count > 0) {
                List<Belsavel.Core.GameContext.ReceivedRequestMessage> requestEntries = Belsavel.Social.FBGiftingModel.Instance.RequestEntries();
                List<Belsavel.Core.GameContext.GiftMessage> acceptAndResendGiftEntries = Belsavel.Social.FBGiftingModel.Instance.AcceptAndResendGiftEntries();

                if (!history.Contains((int)SocialDialogType.Inbox)) {
                    // Inbox needs enough pending requests plus resendable gifts, and either energy
                    // below the maximum or at least one request. With a minimum of 3, two gifts,
                    // one request and full energy still qualify because a request exists.
                    if (requestEntries.Count + acceptAndResendGiftEntries.Count >= appStartInboxMinMessages && (energyManager.Energy() < energyManager.MaxEnergy() || requestEntries.Count > 0)) {
                        type = SocialDialogType.Inbox;
                    }
                }
            }

            SocialDialogHelper.ShowDialogWithType(type, Belsavel.UI.ViewPresentation.Background);
            history.Add((int)type);

            // Keeps only the newest appStartInboxInterval entries. With a limit of 3, [Invite,
            // Inbox, Invite] plus Invite becomes [Inbox, Invite, Invite].
            while (history.Count > appStartInboxInterval) {
                history.RemoveAt(0);
            }

            Belsavel.Core.PlayerPrefsX.SetLong(_APP_START_LAST_TIME_KEY, Belsavel.Core.TimeUtils.UnixTime);
            Belsavel.Core.PlayerPrefsX.SetIntArray(_APP_START_TYPE_HISTORY_KEY, history.ToArray());
        }

        /// <summary>
        /// Either condition is enough: the launch counter reached the popup interval, or
        /// appStartPopupTime has passed since the last shown popup. A last time of 1000 with a
        /// popup time of 3600 passes once the Unix time reaches 4600.
        /// </summary>
        bool ShouldShowFBConnectedAppStartDialog(int lastShownInterval, long lastShownTime)
        {
            int appStartPopupInterval = Belsavel.Core.GameContextModel<AppConstantsMessage, AppConstants>.Instance.FacebookDialogConstants.appStartPopupInterval;
            int appStartPopupTime = Belsavel.Core.GameContextModel<AppConstantsMessage, AppConstants>.Instance.FacebookDialogConstants.appStartPopupTime;

            if (lastShownInterval == appStartPopupInterval) {
                return true;
            }

            if ((lastShownTime + appStartPopupTime) <= Belsavel.Core.TimeUtils.UnixTime) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The user's score is 0 when the level has no recorded progress, which also makes
        /// PadScoresIfNecessary keep a slot for the user.
        /// </summary>
        public void SetupLeaderboard(Belsavel.Levels.LevelsLeaderboardView leaderboardView, int levelId)
        {
            int myScore = 0;

            Belsavel.Levels.ILevelProgressMessage levelProgress = Belsavel.Puzzle.PuzzleLevelProgressDictionary.Instance.LevelProgressForLevel(levelId);
            if (levelProgress != null) {
                myScore = levelProgress.LevelProgress.highScore;
            }

            Belsavel.Levels.LevelsLeaderboardController leaderboardController = new Belsavel.Levels.LevelsLeaderboardController(leaderboardView);
            leaderboardController.myScore = myScore;
            leaderboardController.levelId = levelId;
            leaderboardController.giftItemId = Belsavel.Core.GameContextModel<AppConstantsMessage, AppConstants>.Instance.GiftItemId();
            leaderboardController.giftMessage = SendGiftMessageText();
            leaderboardController.giftDialogTitle = Belsavel.Core.AppStrings.Instance.StringForKey("FB_DIALOG:SEND_GIFT_DIALOG_TITLE");
            // Login with no arguments falls back to the standard connect-success dialog.
            leaderboardController.fbConnectAction = () => {
                Login(null, null);
            };
            leaderboardController.fbInviteAction = () => {
                Invite();
            };

            leaderboardController.showFBRewardView = ShouldAwardLoginIncentive();
            leaderboardController.fbReward = Belsavel.Core.GameContextModel<AppConstantsMessage, AppConstants>.Instance.FacebookInitialLoginBonusFavor();
            leaderboardController.cantSendGiftFunction = ThirdPartyFacebookManager.Instance.CantSendGiftToUser;
            leaderboardController.fbSendGiftAction = SendGifts;

            // Fake scores must be added before Initialize, which runs after every controller field
            // is set.
            PadScoresIfNecessary(leaderboardController, levelId, myScore);

            leaderboardController.Initialize();

            // The view is activated before Configure receives the controller.
            leaderboardView.gameObject.SetActive(true);
            leaderboardView.Configure(leaderboardController);
        }

        /// <summary>
        /// Fills up to five places. Each score from a connected friend with a known, non-empty name
        /// takes one, and the user takes one with a positive score. Two named friends plus a
        /// scoring user leave 5 − 2 − 1 = 2 fake entries.
        /// </summary>
        void PadScoresIfNecessary(Belsavel.Levels.LevelsLeaderboardController controller, int levelId, int myScore)
        {
            int playersNeeded = 5;
            int userPlayerNumber = playersNeeded;

            if (Social.FacebookManager.Instance.IsConnected()) {
                Belsavel.Levels.ILevelsLeaderboardLevelMessage leaderboardEntry = Belsavel.Levels.LevelsLeaderboard.Instance.LeaderboardForLevel(levelId);
                if (leaderboardEntry != null && leaderboardEntry.LevelMessage.scores != null && Core.GameContext.FacebookFriendsPlayingGame.Instance.FriendsPlayingGame != null) {
                    Dictionary<string, Core.GameContext.FacebookFriendPlayingGameMessage> playingFriends = Core.GameContext.FacebookFriendsPlayingGame.Instance.FriendsPlayingGame.data;
                    foreach (KeyValuePair<string, int> pair in leaderboardEntry.LevelMessage.scores.data) {
                        Core.GameContext.FacebookFriendPlayingGameMessage playingFriendMessage = playingFriends.GetValueOrDefault(pair.Key);
                        if (playingFriendMessage != null && !string.IsNullOrEmpty(playingFriendMessage.fbName)) {
                            userPlayerNumber--;
                        }
                    }
                }
            }

            if (myScore > 0) {
                userPlayerNumber--;
            }

            // Six or more named friends push the count below zero, and then no padding is added.
            if (userPlayerNumber <= 0) {
                return;
            }

            AppLevelDataMessage levelData = (AppLevelDataMessage)Puzzle.PuzzleLevelDataDictionary.Instance[levelId];
            List<float> multipliers = Belsavel.Core.GameContextModel<AppConstantsMessage, AppConstants>.Instance.FakeLeaderboardMultipliers;

            // Shuffle works on a copy, so the configured name list keeps its order, and levelId is
            // passed to it.
            List<string> fakeNames = new List<string>(Belsavel.Core.GameContextModel<AppConstantsMessage, AppConstants>.Instance.FakeLeaderboardNames);
            fakeNames.Shuffle(levelId);

            for (int i = 0; i < userPlayerNumber; ++i) {

                // Entries past the end of the multiplier list use the full target score.
                float multiplier = 1;
                if (i < multipliers.Count) {
                    multiplier = multipliers[i];
                }

                Levels.LevelsLeaderboardController.FakeScore fakeScore = new Levels.LevelsLeaderboardController.FakeScore();
                controller.fakeScores.Add(string.Format("Avatar{0}", i), fakeScore);
                // Starts from the level's third target score times the multiplier and rounds down
                // to a whole thousand. 12,345 × 0.8 = 9,876 becomes 9,000, while 800 × 0.5 = 400
                // rounds to 0, so the truncated 400 is used.
                float score = (float)levelData.GetAppLevel().targetScores[2] * multiplier;
                int roundedScore = (int)(UnityEngine.Mathf.Floor(score / 1000f) * 1000f);
                fakeScore.score = (roundedScore > 0 ? roundedScore : (int)score);

                // Dictionary keys count from Avatar0, while picture file numbers start at 1.
                fakeScore.picture = string.Format("container_leaderboard_friend_fake_{0}.png", i + 1);
                // Indexing needs at least as many configured names as fake entries, up to five.
                fakeScore.name = fakeNames[i];
            }
        }
    }
}
