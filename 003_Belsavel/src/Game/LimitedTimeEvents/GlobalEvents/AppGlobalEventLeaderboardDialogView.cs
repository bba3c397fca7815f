/*
 * Displays a global event leaderboard dialog and hands all data work to its controller. Configure
 * stores the controller, makes it the table's data source, forwards cell visibility changes to it,
 * and lets it build the pinned player rows under the two static parents. It ends with Refresh,
 * which the controller also calls whenever leaderboard data changes. Refresh redraws the timer,
 * event image and header, reloads the table and returns it to the top.
 */
using UnityEngine;
using Belsavel.UI;
using Belsavel.Core;
using System;
using Belsavel.UI.Snapshotter;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    public class AppGlobalEventLeaderboardDialogView : MonoBehaviour, IConfigurable<AppGlobalEventLeaderboardDialogViewConfig>
    {
        [SerializeField] private UnityEngine.UI.Image _eventImage;
        [SerializeField] private FontController _eventHeader;
        [SerializeField] private VerticalTableView _tableView;

        [SerializeField] private GameObject _timerContainer;
        [SerializeField] private CountdownLabel _timer;

        [SerializeField] private Transform _staticPlayerRowParentBottom;
        [SerializeField] private Transform _staticPlayerRowParentTop;

        [SerializeField] private UnityEngine.UI.Image _headerDecorationImage;
        
        AppGlobalEventLeaderboardDialogViewController _controller;

        public void Configure(AppGlobalEventLeaderboardDialogViewConfig config)
        {
            _controller = config.controller;

            _tableView.DataSource = config.controller;
            _tableView.onCellVisibilityChanged.AddListener(this.OnCellVisibilityChanged);

            // Static rows that are separate from table view
            _controller.SetupStaticPlayerRows(_staticPlayerRowParentBottom, _staticPlayerRowParentTop);

            //Setup header decoration image
            if (_headerDecorationImage != null)
            {
                _headerDecorationImage.AsyncLoadSprite(_controller.HeaderDecorationImageName);
            }
            Refresh();
        }

        public void OnMainButtonPressed()
        {
        
        }

        public void OnInfoButtonPressed()
        {
            _controller.ShowInfoView();
        }

        public void OnRewardsButtonPressed()
        {
            _controller.ShowRewardsView();
        }

        public void Refresh()
        {
            if( _timer != null )
            {
                // The controller's int remaining time is widened to long for the countdown. The
                // timer, event image and header are each skipped when not assigned in the prefab.
                _timer.SetupCountdown ((long)_controller.RemainingTime, TimeUtils.FormatDayOrHMSString);
            }

            if (_eventImage != null)
            {
                _eventImage.AsyncLoadSprite(_controller.EventItemImage);
            }
            // An empty or null name leaves the prefab's existing header text in place.
            if( _eventHeader != null && !String.IsNullOrEmpty(_controller.LeaderboardName) )
            {
                _eventHeader.text = _controller.LeaderboardName;
            }
            _tableView.ReloadData ();
            // Every refresh, including those triggered by data updates, scrolls back to the top.
            // The controller treats a ScrollY of 0 as the cue to reset its pinned rows.
            _tableView.ScrollY = 0;
        }

        private void OnCellVisibilityChanged(int index, bool visible){
            _controller.OnCellVisibilityChanged (_tableView, index, visible);
        }
    }
}
