/*
 * Coordinates the game's Facebook flows: login and logout, friend invites, gift sending and
 * receiving, app-start social dialogs and level leaderboard setup. It is a lazily created
 * singleton whose constructor subscribes to the server login and logout results and to the
 * app-died callback, so those handlers stay attached for the life of the instance. Login and
 * logout show a processing dialog, call FacebookHelper, and let the failure or server-side
 * callbacks dismiss it; a successful server login then runs the action stored by the latest Login
 * call. App-start dialog pacing is kept in PlayerPrefs as launch counters, a last-shown time and a
 * history of shown dialog types.
 */
using GameContext = Belsavel.Core.GameContext;
using System;
using UnityEngine;
using System.Collections.Generic;
using Belsavel;
using Belsavel.Puzzle;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Iap;
using Belsavel.Logging;
using Belsavel.Levels;
using Belsavel.Energy;
using Belsavel.UI;
using Belsavel.Social;

namespace Belsavel.Game{
public class AppFacebookHelper
{
    static AppFacebookHelper _instance;
    /// <summary>
    /// Creates the single helper on first access; because creation subscribes to static events, a
    /// second instance would add a second set of handlers.
    /// </summary>
    public static AppFacebookHelper Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new AppFacebookHelper();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Action run once the server confirms a Facebook login; each Login call overwrites it, so only
    /// the latest caller's action runs.
    /// </summary>
    System.Action _postLoginSuccessAction;

    public AppFacebookHelper ()
    {
        FBLoginLinker.OnServerFBLoginSuccess += Storm8FBLoginSuccess;
        FBLoginLinker.OnServerFBLoginFailed += Storm8FBLoginFailure;
        
        FBLogoutLinker.OnServerFBLogoutSuccess += Storm8FBLogoutSuccess;
        FBLogoutLinker.OnServerFBLogoutFailed += Storm8FBLogoutFailure;

        FacebookHelper.FBAppDiedCallback += OnFBAppKilled;
    }

    /// <summary>
    /// Dismisses the processing dialog when FacebookHelper reports that the Facebook app was
    /// killed, so the dialog does not stay up.
    /// </summary>
    void OnFBAppKilled ()
    {
        ProcessingViewController.Dismiss ();
    }

    public void Login (System.Action postLoginSuccessAction = null)
    {
        // The processing dialog is shown only when not yet connected, though the result handlers
        // still call Dismiss either way.
        if (!FacebookHelper.Instance.IsConnected)
        {
            ProcessingViewController.Present (new ProcessingViewController("ProcessingViewDialog"), ViewPresentation.Immediate);
        }

        // A null argument selects ShowFBConnectSuccess; the failure dialog's retry and the login
        // prompt both pass null.
        if (postLoginSuccessAction == null)
        {
            _postLoginSuccessAction =  ShowFBConnectSuccess;
        }
        else
        {
            _postLoginSuccessAction = postLoginSuccessAction;
        }
        // The client success callback is empty; post-login work waits for FBLoginLinker's server
        // success event.
        FacebookHelper.Instance.Login (FBLoginSuccess, FBLoginFailure);
    }

    public void Logout ()
    {
        // Mirrors Login: the dialog appears only when connected and is dismissed by the logout
        // failure callback or either server logout result.
        if (FacebookHelper.Instance.IsConnected)
        {
            ProcessingViewController.Present (new ProcessingViewController("ProcessingViewDialog"), ViewPresentation.Immediate);
        }
        FacebookHelper.Instance.Logout (FBLogoutSuccess, FBLogoutFailure);
    }

    public void Invite ()
    {
        // The processing dialog is always shown here; AddAppRequestSuccess, AddAppRequestFailed or
        // the login-failure handler passed last dismisses it.
        ProcessingViewController.Present (new ProcessingViewController("ProcessingViewDialog"), ViewPresentation.Immediate);
        FacebookHelper.Instance.AddAppRequest( Singleton<AppStrings>.Instance.StringForKey( "FB_CONNECT:INVITE_FRIENDS_MESSAGE" ),
                null,
                Singleton<AppStrings>.Instance.StringForKey( "FB_CONNECT:HEADER:INVITE_FRIENDS" ),
                null,
                AddAppRequestSuccess,
                AddAppRequestFailed,
                FBLoginFailure);
    }

    public void SendGifts (List<string> fbuids, int itemId, string message, string dialogTitle)
    {
        // Records the recipients with ThirdPartyFacebookManager before sending; the leaderboard's
        // cantSendGiftFunction asks the same manager.
        ThirdPartyFacebookManager.Instance.DidSendGifts (fbuids);
        FBGiftingModel.Instance.SendGift (fbuids, itemId, message, dialogTitle, null, null, null);
    }

    public void SendRequests (List<string> fbuids, int itemId, string message, string dialogTitle)
    {
        ThirdPartyFacebookManager.Instance.DidSendGiftRequests (fbuids);
        FBGiftingModel.Instance.SendRequests (fbuids, 0, itemId, message, dialogTitle, null, null, null);
    }

    void AddAppRequestSuccess (string requestId, List<string> recipients)
    {
        ProcessingViewController.Dismiss ();
    }

    void AddAppRequestFailed (string message)
    {
        ProcessingViewController.Dismiss ();
    }

    /// <summary>
    /// Empty; the stored post-login action runs only from the server success handler below.
    /// </summary>
    void FBLoginSuccess (FBUserProfile profile)
    {
    }

    void FBLoginFailure (string message)
    {
        HandleLoginFailure();
    }

    /// <summary>
    /// Handles FBLoginLinker's server success: dismisses the processing dialog, then invokes the
    /// action stored by Login. The request ids are not used.
    /// </summary>
    void Storm8FBLoginSuccess (string[] _appRequestIds)
    {
        ProcessingViewController.Dismiss ();
        _postLoginSuccessAction();
    }

    /// <summary>
    /// Builds the default success dialog; showRewards comes from ShouldAwardLoginIncentive, which
    /// returns false whenever FacebookHelper reports connected.
    /// </summary>
    void ShowFBConnectSuccess()
    {
        var controller = new FBConnectSuccessViewController();
        controller.showRewards = this.ShouldAwardLoginIncentive();
        controller.rewardAmount = Singleton<AppConstants>.Instance.FacebookInitialLoginBonusFavor();
        FBConnectSuccessViewController.Present(controller, ViewPresentation.Immediate);
    }

    /// <summary>
    /// On server rejection, logs the client Facebook session out with no-op callbacks, so the
    /// regular logout handlers are not involved, then shows the failure dialog.
    /// </summary>
    void Storm8FBLoginFailure (ErrorMessage error)
    {
        FacebookHelper.Instance.Logout(()=>{return;}, (string message)=>{return;});
        HandleLoginFailure();
    }

    /// <summary>
    /// Empty; the server logout events dismiss the processing dialog instead.
    /// </summary>
    void FBLogoutSuccess ()
    {
    }

    void FBLogoutFailure (string message)
    {
        ProcessingViewController.Dismiss ();
    }

    void Storm8FBLogoutSuccess ()
    {
        ProcessingViewController.Dismiss ();
    }

    void Storm8FBLogoutFailure (ErrorMessage error)
    {
        ProcessingViewController.Dismiss ();
    }

    /// <summary>
    /// Shared by client and server login failures: dismisses the processing dialog, then queues the
    /// failure dialog, whose Retry calls Login again.
    /// </summary>
    void HandleLoginFailure()
    {
        ProcessingViewController.Dismiss();
        FBConnectFailureViewController.Present(new FBConnectFailureViewController(), ViewPresentation.Immediate);
    }

    /// <summary>
    /// True only when not connected, FacebookHelper allows the incentive, and the declines counted
    /// by DeclinedToConnectToFacebook have reached incentivizationThreshold. Example: threshold 3
    /// with 2 declines gives false; 3 declines gives true.
    /// </summary>
    public bool ShouldAwardLoginIncentive()
    {
        if (FacebookHelper.Instance.IsConnected)
        {
            return false;
        }
        if (!FacebookHelper.Instance.ShouldAwardLoginIncentive())
        {
            return false;
        }

        int threshold = Singleton<AppConstants>.Instance.FacebookDialogConstants.incentivizationThreshold;
        if (AppUserInfo.Instance.NumberOfTimesDeclinedFBConnect < threshold)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Adds energy equal to the item's base quantity times the gift quantity, e.g. base 1 and
    /// quantity 3 adds 3; unknown item ids are ignored.
    /// </summary>
    public void ReceivedGift (int itemId, int quantity)
    {
        AppItemMessage message = Singleton<AppItemList>.Instance.LoadById(itemId);
        if (message == null)
        {
            return;
        }
        EnergyManager.Instance.AddToEnergy( message.baseItem.quantity * quantity, false );
    }

    public string MyName ()
    {
        return UserInfo.Instance.Name;
    }

    /// <summary>
    /// Each message text formats a localized string with the player's name as argument {0}.
    /// </summary>
    public string SendGiftMessageText ()
    {
        return System.String.Format(Singleton<AppStrings>.Instance.StringForKey( "FB_DIALOG:SEND_GIFT_MESSAGE" ), MyName());
    }

    public string SendRequestMessageText ()
    {
        return System.String.Format(Singleton<AppStrings>.Instance.StringForKey( "FB_DIALOG:SEND_REQUEST_MESSAGE" ), MyName());
    }

    public string AcceptAndResendGiftMessageText ()
    {
        return System.String.Format(Singleton<AppStrings>.Instance.StringForKey( "FB_DIALOG:ACCEPT_AND_RESEND_GIFT_MESSAGE" ), MyName());
    }

    public string AcceptRequestMessageText ()
    {
        return System.String.Format(Singleton<AppStrings>.Instance.StringForKey( "FB_DIALOG:ACCEPT_REQUEST_MESSAGE" ), MyName());
    }


    /// <summary>
    /// PlayerPrefs key of the launch counter that paces the connect dialog for players who are not
    /// connected.
    /// </summary>
    static string _FB_CONNECT_LAST_SHOWING_INTERVAL_KEY = "FBConnectLastShowingInterval";
    /// <summary>
    /// A decline is counted only while FacebookHelper still allows the incentive;
    /// ShouldAwardLoginIncentive compares this count with the threshold.
    /// </summary>
    public void DeclinedToConnectToFacebook()
    {
        if (!FacebookHelper.Instance.ShouldAwardLoginIncentive())
        {
            return;
        }
        AppUserInfo.Instance.NumberOfTimesDeclinedFBConnect += 1;
    }

    /// <summary>
    /// PlayerPrefs keys for the connected flow: the history of shown dialog type values, the Unix
    /// time of the last showing, and the launch counter.
    /// </summary>
    static string _APP_START_TYPE_HISTORY_KEY = "AppStartTypeHistory";
    static string _APP_START_LAST_TIME_KEY = "AppStartLastTime";
    static string _APP_START_LAST_SHOWING_INTERVAL_KEY = "AppStartLastShowingInterval";
    /// <summary>
    /// Each call advances the counter of the matching flow, even on launches where no dialog
    /// appears.
    /// </summary>
    public void ShowAppStartDialog()
    {
        if (FacebookHelper.Instance.IsConnected)
        {
            ShowFBConnectedAppStartDialog();
        }
        else
        {
            ShowNonFBConnectedAppStartDialog();
        }
    }

    void ShowNonFBConnectedAppStartDialog()
    {
        // Counts launches modulo connectDialogInterval and shows the connect dialog on the launch
        // that reaches it. Example: interval 3, stored 0 gives 1, 2, then 3 shows and stores 0. An
        // interval of 0 throws DivideByZeroException at the modulo.
        int threshold = Singleton<AppConstants>.Instance.FacebookDialogConstants.connectDialogInterval;
        int interval = (PlayerPrefs.GetInt( _FB_CONNECT_LAST_SHOWING_INTERVAL_KEY ) + 1);
        PlayerPrefs.SetInt( _FB_CONNECT_LAST_SHOWING_INTERVAL_KEY, (interval % threshold) );
        if (threshold == interval)
        {
            SocialDialogHelper.ShowDialogWithType (SocialDialogType.FBConnect, ViewPresentation.Background);
        }
    }

    void ShowFBConnectedAppStartDialog()
    {
        // historyThreshold caps the stored type history; inboxThreshold is the minimum count of
        // pending requests plus gifts for the Inbox dialog.
        int popupInterval = Singleton<AppConstants>.Instance.FacebookDialogConstants.appStartPopupInterval;
        int historyThreshold = Singleton<AppConstants>.Instance.FacebookDialogConstants.appStartInboxInterval;
        int inboxThreshold = Singleton<AppConstants>.Instance.FacebookDialogConstants.appStartInboxMinMessages;

        // The stored value wraps, but the unwrapped one is passed on, so it equals popupInterval
        // on the wrapping launch.
        int interval = (PlayerPrefs.GetInt( _APP_START_LAST_SHOWING_INTERVAL_KEY ) + 1);
        PlayerPrefs.SetInt( _APP_START_LAST_SHOWING_INTERVAL_KEY, (interval % popupInterval) );
        long lastShown = PlayerPrefsX.GetLong( _APP_START_LAST_TIME_KEY );
        if (!ShouldShowFBConnectedAppStartDialog( interval, lastShown ))
        {
            return;
        }

        var energy = EnergyManager.Instance;
        int[] history = PlayerPrefsX.GetIntArray( _APP_START_TYPE_HISTORY_KEY );
        List<int> showHistory = new List<int> ();
        showHistory.AddRange (history);
        // Invite is the default and is always used on an empty history. Inbox needs a history
        // without value 1, at least inboxThreshold requests plus gifts, and energy below max or
        // any request. Example: threshold 2, one request and one gift gives Inbox.
        SocialDialogType type = SocialDialogType.Invite;
        if (showHistory.Count > 0)
        {
            List<GameContext.ReceivedRequestMessage> requests = FBGiftingModel.Instance.RequestEntries ();
            List<GameContext.GiftMessage> gifts = FBGiftingModel.Instance.AcceptAndResendGiftEntries ();

            if (!showHistory.Contains (1) && (requests.Count + gifts.Count) >= inboxThreshold)
            {
                if (energy.Energy () < energy.MaxEnergy () || requests.Count > 0)
                {
                    type = SocialDialogType.Inbox;
                }
            }
        }
        SocialDialogHelper.ShowDialogWithType (type, ViewPresentation.Background);
        // Appends the shown type and drops the oldest entries until at most historyThreshold
        // remain, e.g. cap 3 with [a,b,c] plus d leaves [b,c,d]. Time and history are saved only
        // when a dialog was shown.
        showHistory.Add ((int)type);
        while (showHistory.Count > historyThreshold)
        {
            showHistory.RemoveAt (0);
        }
        PlayerPrefsX.SetLong( _APP_START_LAST_TIME_KEY, TimeUtils.UnixTime );
        PlayerPrefsX.SetIntArray( _APP_START_TYPE_HISTORY_KEY, showHistory.ToArray());
    }

    /// <summary>
    /// Shows when the counter reached popupInterval or when appStartPopupTime seconds have passed
    /// since the last showing, e.g. last shown at 1000 with popupTime 600 shows from 1600 on.
    /// </summary>
    bool ShouldShowFBConnectedAppStartDialog(int lastShownInterval, long lastShownTime)
    {
        int popupInterval = Singleton<AppConstants>.Instance.FacebookDialogConstants.appStartPopupInterval;
        int popupTime = Singleton<AppConstants>.Instance.FacebookDialogConstants.appStartPopupTime;
        if (lastShownInterval == popupInterval)
        {
            return true;
        }
        if (lastShownTime + popupTime <= TimeUtils.UnixTime)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Fills a leaderboard controller with the player's high score (0 without progress), gift item
    /// and text, connect, invite and gift actions, and the reward flag. Placeholder scores are
    /// added before Initialize, then the view is activated and configured.
    /// </summary>
    public void SetupLeaderboard (LevelsLeaderboardView leaderboardView, int levelId)
    {
        int myScore = 0;
        ILevelProgressMessage levelProgressMessage = PuzzleLevelProgressDictionary.Instance.LevelProgressForLevel( levelId );
        if (levelProgressMessage != null)
        {
            myScore = levelProgressMessage.LevelProgress.highScore;
        }
        LevelsLeaderboardController controller = new LevelsLeaderboardController( leaderboardView );
        controller.myScore = myScore;
        controller.levelId = levelId;
        controller.giftItemId = AppConstants.Instance.GiftItemId ();
        controller.giftMessage = SendGiftMessageText ();
        controller.giftDialogTitle = Singleton<AppStrings>.Instance.StringForKey( "FB_DIALOG:SEND_GIFT_DIALOG_TITLE" );
        controller.fbConnectAction = () => {
            Login();
        };
        controller.fbInviteAction = () => {
            Invite();
        };
        controller.showFBRewardView = ShouldAwardLoginIncentive();
        controller.fbReward = AppConstants.Instance.FacebookInitialLoginBonusFavor();
        controller.cantSendGiftFunction = ThirdPartyFacebookManager.Instance.CantSendGiftToUser;
        controller.fbSendGiftAction = SendGifts;

        PadScoresIfNecessary( controller, levelId, myScore );

        controller.Initialize();
        leaderboardView.gameObject.SetActive( true );
        leaderboardView.Configure( controller );
    }

    /// <summary>
    /// Tops the board up to five entries with generated scores: five minus the real scores, minus
    /// one more when the player has a score. Example: 2 real scores and a high score leave 2 to
    /// add.
    /// </summary>
    void PadScoresIfNecessary (LevelsLeaderboardController controller, int levelId, int myScore)
    {
        int numScoresToShow = 5;
        int numScoresNeeded = numScoresToShow;
        ILevelsLeaderboardLevelMessage leaderboardLevelMessage = LevelsLeaderboard.Instance.LeaderboardForLevel( levelId );
        if (leaderboardLevelMessage != null && leaderboardLevelMessage.LevelMessage.scores != null)
        {
            numScoresNeeded = numScoresToShow - leaderboardLevelMessage.LevelMessage.scores.data.Count;
        }
        if (myScore > 0)
        {
            numScoresNeeded --;
        }
        if (numScoresNeeded <= 0)
        {
            return;
        }

        // The cast to AppLevelDataMessage is needed for targetScores and throws if the entry is
        // another type.
        AppLevelDataMessage levelMessage = (AppLevelDataMessage)PuzzleLevelDataDictionary.Instance[levelId];
        List<float> multipliers = AppConstants.Instance.FakeLeaderboardMultipliers;
        List<string> names = new List<string> (AppConstants.Instance.FakeLeaderboardNames);
        // Shuffles a copy, so the constants list keeps its order; names[i] below needs at least
        // numScoresNeeded names.
        names.Shuffle (levelId);
        for (int i = 0; i < numScoresNeeded; i ++)
        {
            // Entries beyond the multiplier list use 1.
            float multiplier = 1;
            if (i < multipliers.Count)
            {
                multiplier = multipliers[i];
            }
            LevelsLeaderboardController.FakeScore score = new LevelsLeaderboardController.FakeScore ();
            controller.fakeScores.Add (string.Format ("Avatar{0}", i), score);
            // Third target score times the multiplier, floored to a multiple of 1000; when that
            // floors to 0 the unrounded value is truncated instead. Example: 25,400 times 0.8 is
            // 20,320, giving 20,000; 750 floors to 0, so 750 is used.
            float target = levelMessage.appLevel.targetScores[ 2 ] * multiplier;
            int roundedTarget = (int)(Mathf.Floor (target / 1000) * 1000);
            score.score = roundedTarget <= 0 ? (int)target : roundedTarget;
            // The same index i names the key Avatar{i} and picks picture number i+1.
            score.picture = string.Format ("container_leaderboard_friend_fake_{0}.png", i + 1);
            score.name = names [i];
        }
    }
}
}
