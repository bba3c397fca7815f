/*
 * Shows the dialog-level header, meaning the player's rank, total points, event goal images and
 * remaining time, and forwards its two button presses to a delegate. Configure must come first
 * because Refresh reads the data source it stores, and Refresh can be called again to read every
 * value anew. The row grid is exposed so the controller can place row prefabs in it and switch its
 * layout on or off.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.LimitedTimeEvents.GlobalEvents;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    public class GlobalEventTeamDialogView : MonoBehaviour, IConfigurable<GlobalEventTeamDialogViewConfig>
    {
        [SerializeField]
        private FontController _playerRankText;
        [SerializeField]
        private FontController _playerTotalPointsText;
        [SerializeField]
        private Image _eventTotalImage;
        [SerializeField]
        private Image _myTotalImage;
        [SerializeField]
        private CountdownLabel _timer;
        [SerializeField]
        private GridLayoutGroup _rowContainer;
        
        private IGlobalEventTeamDialogViewDataSource _dataSource;
        private IGlobalEventTeamDialogViewDelegate _delegate;
        
        public void Configure(GlobalEventTeamDialogViewConfig config)
        {
            this._dataSource    = config.viewDataSource;
            this._delegate      = config.viewDelegate;
            
            this.Refresh();
        }
        
        public void Refresh()
        {            
            this._playerRankText.text           = GlobalEventUtils.RankString(this._dataSource.PlayerRank);
            this._playerTotalPointsText.text    = GlobalEventUtils.FormatInBMKAfterPointThreshold(this._dataSource.PlayerTotalPoints);
            
            // Both goal images load the same sprite, and only when a name is returned.
            if (this._dataSource.EventGoalImageName != null)
            {
                this._eventTotalImage.AsyncLoadSprite(this._dataSource.EventGoalImageName);
                this._myTotalImage.AsyncLoadSprite(this._dataSource.EventGoalImageName);
            }
            
            // Each Refresh restarts the countdown from the current TimeLeft, using the day-or-HMS
            // formatter.
            this._timer.SetupCountdown(this._dataSource.TimeLeft, TimeUtils.FormatDayOrHMSString);
        }
        
        /// <summary>
        /// The button handlers need Configure to have set the delegate.
        /// </summary>
        public void OnLeaderboardButtonPressed()
        {
            this._delegate.HandleLeaderboardButtonPressed();
        }
        
        public void OnInfoButtonPressed()
        {
            this._delegate.HandleInfoButtonPressed();
        }
        
        public GridLayoutGroup GetParentContainer()
        {
            return this._rowContainer;
        }
    }
}
