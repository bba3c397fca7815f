/*
 * Shows the King of the Hill leaderboard dialog with three tabs, bucket, friends and global, each
 * chosen by a toggle. Configure binds the controller as the table's data source and
 * cell-visibility handler, starts the event countdown, places the static player rows and opens the
 * bucket tab. Tapping a tab logs the click and tells the controller which leaderboard type to use.
 * Refresh then decides whether the Facebook connect panel, the main spinner, the invite panel or
 * the table is shown, and RefreshLoadingButton shows either the corner spinner or the
 * no-connection retry button. The Facebook and prize buttons log a tracking event and hand off to
 * the login manager or the controller.
 */
namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
    using System;
    using UnityEngine;
    using Unibill;

    using Belsavel.Game;
    using Belsavel.Core;
    using Belsavel.UI;
    using Belsavel.Social;
    using Belsavel.LimitedTimeEvents;
    using Belsavel.LimitedTimeEvents.KingOfTheHill;


    public class KingOfTheHillLeaderboardDialogView : MonoBehaviour, ITutorialSpotlightProvider, IConfigurable<KingOfTheHillLeaderboardDialogViewConfig>
    {

        /// <summary>
        /// Each of the three tab containers is shown only while its toggle is on.
        /// </summary>
        [SerializeField]
        private GameObject _bucketedView;
        [SerializeField]
        private GameObject _friendsView;
        [SerializeField]
        private GameObject _globalView;

        [SerializeField]
        private VerticalTableView _tableView;

        [SerializeField]
        private UnityEngine.UI.Toggle _bucketToggle;
        [SerializeField]
        private UnityEngine.UI.Toggle _friendsToggle;
        [SerializeField]
        private UnityEngine.UI.Toggle _globalToggle;

        /// <summary>
        /// The same panel is used for connecting to Facebook and for inviting friends; only the
        /// button inside it is swapped.
        /// </summary>
        [SerializeField]
        private GameObject _fbDialog;
        [SerializeField]
        private UnityEngine.UI.Button _fbConnectButton;
        [SerializeField]
        private UnityEngine.UI.Button _inviteFriendButton;

        [SerializeField]
        private GameObject _timerContainer;
        [SerializeField]
        private CountdownLabel _timer;
        [SerializeField]
        private GameObject _rewards;
        [SerializeField]
        private FontController _gemAmount;

        [SerializeField]
        private GameObject _spinner; // when loading the leaderboard i.e. no coming from server yet
        /// <summary>
        /// Smaller loading indicator used while the table is already laid out; it is never shown
        /// together with the main spinner or the retry button.
        /// </summary>
        [SerializeField]
        private GameObject _spinnerCorner;
        [SerializeField]
        private UnityEngine.UI.Button _noConnectionButton;
        [SerializeField]
        private UnityEngine.UI.Button _prizesButton;
        /// <summary>
        /// These two parents are handed to the controller in Configure for the rows that stay fixed
        /// outside the scrolling table.
        /// </summary>
        [SerializeField]
        private Transform _staticPlayerRowParentBottom;
        [SerializeField]
        private Transform _staticPlayerRowParentTop;

        private KingOfTheHillLeaderboardDialogViewController _controller;

        public ITutorialSpotlightFilter SpotlightFilterForType(TutorialHighlightType highlightType)
        {
            return null;
        }

        /// <summary>
        /// Tab handler: logs which tab is active, then switches the view. The label stays
        /// "KohLeaderboardError" if no toggle is on.
        /// </summary>
        public void OnButtonTapped()
        {
            string logSubPartHeader = "KohLeaderboardError";
            int rankUser = 0;
            int friendsCount = 0;
            if (_bucketToggle.isOn)
            {
                logSubPartHeader = "BucketTab";
                // A rank is looked up only for the bucket tab; the other tabs log a rank of 0.
                rankUser = GameContextModel<KingOfTheHillLeaderboardMessage, KingOfTheHillLeaderboard>.Instance.BucketRankForUser(UserInfo.Instance.Id);
            }
            else if (_friendsToggle.isOn)
            {
                logSubPartHeader = "FriendTab";
                if (FacebookManager.Instance.IsConnected())
                {
                    friendsCount = GameContextModel<KingOfTheHillLeaderboardMessage, KingOfTheHillLeaderboard>.Instance.FriendList.Count;
                }
                else
                {
                    // A count of -1 marks in the log that the friends list could not load because
                    // Facebook is not connected.
                    friendsCount = -1; // To show unable to load Friends List
                }
            }
            else if (_globalToggle.isOn)
            {
                logSubPartHeader = "HallOfFameTab"; 
            }

            int bracketId = ManagedSingleton<KingOfTheHillEventManager>.Instance.GetCurrentBracketId();
            int rank = rankUser;
            KingOfTheHillTracker.LogKingOfTheHill("KohLeaderboardTab", logSubPartHeader, -1, "Click", bracketId, rank, 0, friendsCount);

            // Logging happens before the switch, so the log records the tab that was just turned
            // on.
            UpdateViewState();
        }

        /// <summary>
        /// _controller must be set first, because UpdateViewState at the end calls into it.
        /// </summary>
        public void Configure(KingOfTheHillLeaderboardDialogViewConfig config)
        {
            _controller = config.controller;
            _tableView.DataSource = config.controller;
            _tableView.onCellVisibilityChanged.AddListener(OnCellVisibilityChanged);

            // Update Display
            SpecialWorldEvent specialWorldEvent = LimitedTimeEventManagerLocator.GetManager().ActiveEventUserCanParticipateIn() as SpecialWorldEvent;
            // The cast yields null when there is no active event or the event is not a
            // SpecialWorldEvent; the countdown is then left untouched.
            if (specialWorldEvent != null)
            {
                // Math.Max clamps a negative remaining time to 0, so an event that has already
                // ended counts down from zero.
                _timer.SetupCountdown(Math.Max(AppLimitedTimeEventUtil.GetRemainingTimeForEvent(specialWorldEvent.EventId),0), TimeUtils.FormatDayOrHMSString, null, null);
            }

            _controller.SetupStaticPlayerRows(_staticPlayerRowParentBottom, _staticPlayerRowParentTop);

            // The bucket tab is always the one open when the dialog is first configured, and
            // UpdateViewState is called directly to apply it.
            _bucketToggle.SetIsOn(true);
            UpdateViewState();
        }

        public void OnDestroy()
        {
            // Clears every listener on the table's visibility event, not only the one added in
            // Configure.
            _tableView.onCellVisibilityChanged.RemoveAllListeners();
        }

        public void OnPrizesButtonTapped()
        {
            int bracketId = ManagedSingleton<KingOfTheHillEventManager>.Instance.GetCurrentBracketId();
            KingOfTheHillTracker.LogKingOfTheHill("KohLeaderboardTab", "BucketTabRewardHUD", -1, "Click", bracketId);
            _controller.ShowPrizesView();
        }

        public void OnInfoButtonPressed()
        {
            _controller.ShowInfoView();
        }

        /// <summary>
        /// Shows exactly one state. ResetAll hides everything, then the first true check wins, in
        /// order: Facebook connect, main spinner, invite friends, and otherwise the table.
        /// </summary>
        public void Refresh()
        {
            // Returns until Configure has supplied a controller.
            if (_controller == null)
            {
                return;
            }

            ResetAll();

            if (_controller.ShouldShowConnectFBDialog())
            {
                ShowConnectFBDialog();
                return;
            }
            if (_controller.ShouldShowMainSpinner())
            {
                ShowMainSpinner();
                return;
            }
            if (_controller.ShouldShowInviteFriendsDialog())
            {
                ShowInviteFriendDialog();
                return;
            }

            _tableView.gameObject.SetActive(true);
            // The data is reloaded and then scrolled to the top, so a switch to another tab does
            // not keep the old scroll offset.
            _tableView.ReloadData();
            _tableView.ScrollY = 0.0f;

            RefreshLoadingButton();
        }

        /// <summary>
        /// Both indicators are hidden first, so at most one of them is shown. Neither appears while
        /// the main spinner is up; loading shows the corner spinner, and otherwise a lost
        /// connection shows the retry button.
        /// </summary>
        public void RefreshLoadingButton()
        {
            _spinnerCorner.SetActive(false);
            _noConnectionButton.gameObject.SetActive(false);
            if (_controller == null)
            {
                return;
            }

            if (_controller.ShouldShowMainSpinner())
            {
                return;
            }

            if (_controller.IsLoadingLeaderboard())
            {
                _spinnerCorner.SetActive(true);
            }
            else if (!_controller.HasConnection())
            {
                _noConnectionButton.gameObject.SetActive(true);
            }
        }

        public void OnNoConnectionButtonPressed()
        {
            // The spinner is shown at once, before the request made with true has any result.
            _spinnerCorner.SetActive(true);
            _noConnectionButton.gameObject.SetActive(false);
            _controller.GetLeaderboardData(true);
        }

        /// <summary>
        /// Leaves the tab containers and toggles as they are; only the state panels, spinners and
        /// table are hidden.
        /// </summary>
        private void ResetAll()
        {
            _fbDialog.SetActive(false);
            _spinner.SetActive(false);

            _tableView.gameObject.SetActive(false);
            _spinnerCorner.SetActive(false);
            _noConnectionButton.gameObject.SetActive(false);
        }

        public void PostLoginSuccess()
        {
            // The login callbacks only log the outcome, "Success" or "Failed"; neither one
            // refreshes the dialog.
            KingOfTheHillTracker.LogKingOfTheHill("KohLeaderboardTab", "FBConnectResult", 2, "View", ManagedSingleton<KingOfTheHillEventManager>.Instance.GetCurrentBracketId(), 0, 0, 0, "Success");
        }

        public void PostLoginFailure(string messageAppStringKey, bool userCancelled)
        {
            KingOfTheHillTracker.LogKingOfTheHill("KohLeaderboardTab", "FBConnectResult", 2, "View", ManagedSingleton<KingOfTheHillEventManager>.Instance.GetCurrentBracketId(), 0, 0, 0, "Failed");
        }

        public void FacebookConnectButtonPressed()
        {
            int bracketId = ManagedSingleton<KingOfTheHillEventManager>.Instance.GetCurrentBracketId();
            KingOfTheHillTracker.LogKingOfTheHill("KohLeaderboardTab", "FBConnect", 1, "Click", bracketId, 0, 0, 0);

            // PostLoginSuccess and PostLoginFailure are passed as the callbacks for the login
            // result.
            AppFacebookManager.Instance.Login(this.PostLoginSuccess, this.PostLoginFailure);
        }

        public void InviteFacebookFriendButtonPressed()
        {
            _controller.InviteFriend();
        }

        private void ShowMainSpinner()
        {
            _spinner.SetActive(true);
        }

        private void ShowConnectFBDialog()
        {
            _fbDialog.SetActive(true);
            _fbConnectButton.gameObject.SetActive(true);
            _inviteFriendButton.gameObject.SetActive(false);

            // The bonus row appears only when the manager says the incentive should be awarded and
            // the bonus is above 0; for example a bonus of 50 is shown as "+50", and 0 hides the
            // row.
            int loginIncentive = GameContextModel<AppConstantsMessage, AppConstants>.Instance.FacebookInitialLoginBonusFavor();

            if(AppFacebookManager.Instance.ShouldAwardLoginIncentive() && loginIncentive > 0)
            {
                _rewards.SetActive(true);
                _gemAmount.text = string.Format("+{0}", loginIncentive);
            }
            else
            {
                _rewards.SetActive(false);
            }
            
        }

        private void ShowInviteFriendDialog()
        {
            _fbDialog.SetActive(true);
            _fbConnectButton.gameObject.SetActive(false);
            _inviteFriendButton.gameObject.SetActive(true);
            _rewards.SetActive(false);
        }

        /// <summary>
        /// The table is hidden here and, in this view, only Refresh turns it back on. The countdown
        /// stays visible on all three tabs, while the prizes button appears only on the bucket tab.
        /// </summary>
        private void UpdateViewState()
        {
            _tableView.gameObject.SetActive(false);
            
            _bucketedView.SetActive(_bucketToggle.isOn);
            _friendsView.SetActive(_friendsToggle.isOn);
            _globalView.SetActive(_globalToggle.isOn);
            

            if (_bucketToggle.isOn)
            {
                _timerContainer.SetActive(true);
                _prizesButton.gameObject.SetActive(true);
                _controller.ChangeLeaderboardType(LeaderboardType.Bucketed);
                
            }
            else if (_friendsToggle.isOn)
            {
                _timerContainer.SetActive(true);
                _prizesButton.gameObject.SetActive(false);
                _controller.ChangeLeaderboardType(LeaderboardType.Friends);

            }
            else if (_globalToggle.isOn)
            {
                _timerContainer.SetActive(true);
                _prizesButton.gameObject.SetActive(false);
                _controller.ChangeLeaderboardType(LeaderboardType.Global);

            }
        }

        private void OnCellVisibilityChanged(int index, bool visible)
        {
            // Passes the table along, so the controller can work on the cell at that index.
            _controller.OnCellVisibilityChanged(_tableView,index,visible);
        }
    }
}
