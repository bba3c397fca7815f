/*
 * Renders one team's row in the global event team dialog: name, rank, points, team colour, goal
 * and team images, crown, rewards and a cycling ticker of recent member contributions. Configure
 * stores the data source and then runs Initialize and Refresh, and both of those read it, so
 * Configure must come first. Refresh reads every shown value from the data source again, so it can
 * be called whenever the source's team info changes. MoveRowToPosition tweens the row to a new
 * anchored position and calls Refresh when the tween ends. The ticker runs on its own loop: a
 * coroutine waits, swaps entries and plays a tween, and each completed tween schedules the next
 * wait.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Rewards;
using Belsavel.Game.Rewards;
using Belsavel.Game.UI;
using Belsavel.LimitedTimeEvents;
using Belsavel.LimitedTimeEvents.GlobalEvents;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    public class GlobalEventTeamDialogRowView : MonoBehaviour, IConfigurable<GlobalEventTeamDialogRowViewConfig>
    {
        // Team Information
        [SerializeField]
        private FontController _teamNameText;
        [SerializeField]
        private FontController _teamRankText;
        [SerializeField]
        private FontController _teamTotalPoints;
        [SerializeField]
        private Image[] _eventGoalImages;
        [SerializeField]
        private Image _teamImage;
        [SerializeField]
        private Image _playerTeamBannerIndicator;
        [SerializeField]
        private GameObject _crown;
        
        // Team Recent Contribution
        [SerializeField]
        private GameObject _teamRecentContributionContainer;
        [SerializeField]
        private FontController _teamRecentContributionText;
        [SerializeField]
        private FontController _teamRecentContributionNewText;
        [SerializeField]
        private Image _teamRecentContributionImage;
        [SerializeField]
        private Image _teamRecentContributionNewImage;
        [SerializeField]
        private TweenController _teamRecentContributionTweenController;
        [SerializeField]
        private TweenRectTranslationPoints _teamRecentContributionRectTween;
        [SerializeField]
        private TweenRectTranslationPoints _teamRecentContributionNewRectTween;
        /// <summary>
        /// Holds the ticker position of the next user to show. It only grows and is wrapped with
        /// modulo the current ticker count on each read, so the list may change size between reads;
        /// with 3 users, an index of 4 reads user 1.
        /// </summary>
        private int _teamRecentContributionIndex = 0;
        
        // Rewards
        [SerializeField]
        private GameObject[] _prizeViews;
        [SerializeField]
        private Image[] _prizeImages;
        [SerializeField]
        private FontController[] _prizeLabels;

        [SerializeField]
        private GameObject _rankDownArrow;
        [SerializeField]
        private GameObject _rankUpArrow;
        
        // Tweening
        [SerializeField]
        private TweenController _tweenController;
        [SerializeField]
        private TweenRectTranslationPoints _rectTween;
        
        /// <summary>
        /// Null until Configure runs; every Refresh and ticker step reads through it.
        /// </summary>
        private IGlobalEventTeamDialogRowViewDataSource _dataSource;
        
        public void Configure(GlobalEventTeamDialogRowViewConfig config)
        {
            _dataSource = config.viewDataSource;
            
            // Initialize runs before Refresh and hides both rank arrows, which only
            // MoveRowToPosition turns on again, then starts the ticker if there are entries.
            Initialize();
            Refresh();
        }

        private void Initialize()
        {
            _rankUpArrow.SetActive(false);
            _rankDownArrow.SetActive(false);
            
            InitializeTicker();
        }
        
        public void Refresh()
        {
            _teamNameText.text = _dataSource.TeamName;
            _teamRankText.text = _dataSource.TeamRank.ToString();
            // Uses the same points formatter as the ticker entries and the dialog header, so all
            // three show points alike.
            _teamTotalPoints.text = GlobalEventUtils.FormatInBMKAfterPointThreshold(_dataSource.TeamTotalPoints);
            
            Color teamColor = _dataSource.TeamColor;
            // Color.clear means "no colour": the controller returns it when the team's hex string
            // is empty, and then these texts keep their prefab colours.
            if (teamColor != Color.clear)
            {
                _teamNameText.color = _dataSource.TeamColor;
                _playerTeamBannerIndicator.color = _dataSource.TeamColor;
                _teamTotalPoints.color = _dataSource.TeamColor;
            }
            
            // Goal images load only when a name exists and the array is assigned; every goal image
            // gets the same sprite.
            if (!string.IsNullOrEmpty(_dataSource.EventGoalImageName) && _eventGoalImages != null)
            {
                for (int i = 0; i < _eventGoalImages.Length; i++)
                {
                    _eventGoalImages[i].AsyncLoadSprite(_dataSource.EventGoalImageName);
                }
            }
            
            if (!string.IsNullOrEmpty(_dataSource.TeamImageName))
            {
                _teamImage.AsyncLoadSprite(_dataSource.TeamImageName);
            }
            
            // The banner shows only on the player's own team, and the crown only when the data
            // source reports the team as winning.
            _playerTeamBannerIndicator.gameObject.SetActive(_dataSource.IsPlayersTeam);
            _crown.SetActive(_dataSource.TeamIsWinning);
            
            // Rewards come from the team's current rank, so a rank change shows different rewards
            // on the next Refresh.
            AppItemRewardViewUtil.SetupRewardViews(_dataSource.Rewards, _prizeViews, null, _prizeImages, _prizeLabels);
        }
        
        /// <summary>
        /// Called by the row controller when the team's display index changes; the Refresh at the
        /// end of the tween restores the rank text and crown cleared here.
        /// </summary>
        public void MoveRowToPosition(Vector3 position)
        {
            // Hide the crown (if visible) - it will show again on right position after the row is re-displayed.
            _crown.SetActive(false);
            
            // Don't say the rank until the team is actually moved to it's new position.
            _teamRankText.text = string.Empty;
            
            RectTransform viewTransform = transform.GetComponent<RectTransform>();
            // Unity UI y grows upward, so a larger target y means the row moves up the list:
            // moving from y -200 to -100 shows the up arrow, and an equal y shows neither arrow.
            _rankUpArrow.SetActive(position.y > viewTransform.anchoredPosition.y);
            _rankDownArrow.SetActive(position.y < viewTransform.anchoredPosition.y);
            
            _rectTween.Target    = position;
            // The tween starts from where the row stands now, so a row moved again mid-tween
            // starts from its current spot.
            _rectTween.Source    = viewTransform.anchoredPosition3D;
            
            // The controller is reset before each one-shot play so it uses the newly set Source
            // and Target, and OnTweenFinished fires when it ends.
            _tweenController.ResetController();
            _tweenController.PlayOneShot(OnTweenFinished);
        }
        
        /// <summary>
        /// Fills back the rank text and crown state that MoveRowToPosition cleared.
        /// </summary>
        private void OnTweenFinished()
        {
            Refresh();
        }
        
        /// <summary>
        /// With a null or empty ticker the container is hidden and no coroutine starts. Otherwise
        /// the first user fills both the current and the incoming outlets, so the first swap copies
        /// that user into the current outlets and brings in the second; with 2 users the shown
        /// order is 0, 1, 0, 1.
        /// </summary>
        private void InitializeTicker()
        {
            if(_dataSource.Ticker == null || _dataSource.Ticker.Count < 1)
            {
                _teamRecentContributionContainer.SetActive(false);
                return;
            }
            
            _teamRecentContributionContainer.SetActive(true);
            // This subscription closes the loop: each finished contribution tween starts another
            // random wait.
            _teamRecentContributionTweenController.OnCompleteEvent += DelayTeamRecentContribution;

            int tickerCount = _dataSource.Ticker.Count;
            GlobalEventUser newUser = _dataSource.Ticker[_teamRecentContributionIndex % tickerCount];
            this.UpdateTeamRecentContributionOutlets(newUser, _teamRecentContributionText, _teamRecentContributionImage);
            this.UpdateTeamRecentContributionOutlets(newUser, _teamRecentContributionNewText, _teamRecentContributionNewImage);
            _teamRecentContributionIndex++;
            
            // The first wait starts right away, so the first swap comes 5 to 15 seconds after
            // setup.
            DelayTeamRecentContribution();
        }
        
        private void DelayTeamRecentContribution()
        {
            StartCoroutine(StartTeamRecentContributionTween());
        }
        
        private System.Collections.IEnumerator StartTeamRecentContributionTween()
        {
            // Random.Range with float bounds can return any value from 5 to 15 seconds, so rows
            // don't swap entries in step.
            yield return new WaitForSeconds((float)UnityEngine.Random.Range(5f, 15f));
            
            // The ticker is checked again after the wait because the team info may have been
            // replaced meanwhile. Breaking out here plays no tween, so OnCompleteEvent doesn't
            // fire and the loop stops.
            if (_dataSource.Ticker == null || _dataSource.Ticker.Count < 1)
            {
                _teamRecentContributionContainer.SetActive(false);
                yield break;
            }
            
            // The current outlets take over what the incoming outlets showed, then the incoming
            // outlets get the next user before the tween plays.
            _teamRecentContributionText.text = _teamRecentContributionNewText.text;
            _teamRecentContributionImage.sprite = _teamRecentContributionNewImage.sprite;
            int tickerCount = _dataSource.Ticker.Count;
            GlobalEventUser newUser = _dataSource.Ticker[_teamRecentContributionIndex % tickerCount];
            this.UpdateTeamRecentContributionOutlets(newUser, _teamRecentContributionNewText, _teamRecentContributionNewImage);
            _teamRecentContributionIndex++;
            
            _teamRecentContributionTweenController.PlayOneShot();
        }
        
        /// <summary>
        /// Fills one picture and one text outlet from a ticker user; the localized string receives
        /// the user's name and formatted points as its arguments.
        /// </summary>
        private void UpdateTeamRecentContributionOutlets(GlobalEventUser user, FontController text, Image image)
        {
            AppProfilePictureUtils.Instance.SetupProfilePicture(image, user.LeaderboardUserInfo);
            text.text = AppStrings.Instance.StringForKey("GLOBALEVENT_TEAM_RECENT_CONTRIBUTION:TEXT", 
                                                         user.LeaderboardUserInfo.Name, 
                                                         GlobalEventUtils.FormatInBMKAfterPointThreshold(user.Points));            
        }
    }
}
