/*
 * Controls the global event prizes dialog, with one row per leaderboard tier from the rewards
 * data. Present queues ShowView, which creates the dialog, pauses an active game, and configures
 * the view with this controller as data provider and element subscriber. It then shows the dialog
 * and listens for event endings. Row setup turns a tier's rank and the previous tier's rank into a
 * label, and pairs it with that tier's rewards. OnViewDismiss reverses the pause, the listener,
 * the view subscription and the queue entry.
 */
using UnityEngine;
using Belsavel.Game;
using System.Collections.Generic;
using System;
using Belsavel.UI.Snapshotter;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Rewards;
using Belsavel.Game.Rewards;
using Belsavel.LimitedTimeEvents.GlobalEvents;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    public class AppGlobalEventLeaderboardRewardsDialogViewController : ICollectionElementCallbackSubscriber, ICollectionViewDataProvider, IViewEventSubscriber, IViewDismissSubscriber
    {
        private string _dialogPrefabName = "GlobalEventPrizesDialog";
        
        private Dialog _dialog;
        private AppGlobalEventLeaderboardRewardsDialogView _rewardInfoView;
        private IAppGlobalEventLeaderboardRewardsData _data;
        
        public AppGlobalEventLeaderboardRewardsDialogViewController(IAppGlobalEventLeaderboardRewardsData data)
        {
            _data = data;
        }
        
        public static void Present (AppGlobalEventLeaderboardRewardsDialogViewController controller, ViewPresentation type)
        {
            ViewPresentationManager.Instance.PushUnique<AppGlobalEventLeaderboardRewardsDialogViewController> (controller.ShowView, type);
        }
        
        private void ShowView()
        {
            MainCanvasSnapshotter.PauseAndDisplay();
            
            ViewManagerRegistry.MainViewManager.Create<Dialog>(_dialogPrefabName, delegate (Dialog dialog){
                this._dialog = dialog;
                
                // pause the game under it
                if( ApplicationController.Instance.IsGameActive() ){
                    AppGameController.Instance.SetPaused ( true ) ;
                }

                // The view is stored before Configure because Configure reloads the collection,
                // and the size methods read this view's Layout.
                this._rewardInfoView = dialog.gameObject.GetComponent<AppGlobalEventLeaderboardRewardsDialogView>();
                this._rewardInfoView.Configure(this);
                
                dialog.SubscribeToViewEvents (this);
                dialog.GetOrAddComponent <AndroidBackDefaultHideBehavior>();
                dialog.GetOrAddComponent <SnapshotRemovalBehavior>();
                this._dialog.Show ();
                AddListeners();
            });
        }
        
        private void AddListeners()
        {
            AppLimitedTimeEventManager.OnLimitedTimeEventEnded += this.HandleLimitedTimeEventEnded;
        }
        
        private void RemoveListeners()
        {
            AppLimitedTimeEventManager.OnLimitedTimeEventEnded -= this.HandleLimitedTimeEventEnded;

        }
        
        private void HandleLimitedTimeEventEnded(int eventId)
        {
            // Hides for any event that ends; the id is not checked.
            this._dialog.Hide();
        }
        
        #region ICollectionViewDataProvider implementation
        
        public int GetElementsCount()
        {
            return _data.Ranks.Count;
        }
        
        public string GetElementName(int index)
        {
            // Every element uses the same row prefab.
            return "GlobalEventPrizesDialogRow";
        }
        
        public string GetStandinName(int index)
        {
            return "----------";
        }
        
        public Size GetElementSize(int index)
        {
            // Both size methods return the grid's cell size, and both flexible sizes are 0, so
            // rows neither grow nor shrink.
            return new Size (this._rewardInfoView.Layout.cellSize.x, this._rewardInfoView.Layout.cellSize.y);
        }
        
        public Size GetElementMinSize(int index)
        {
            return new Size (this._rewardInfoView.Layout.cellSize.x, this._rewardInfoView.Layout.cellSize.y);
        }
        
        public int GetElementFlexibleWidth(int index)
        {
            return 0;
        }
        
        public int GetElementFlexibleHeight(int index)
        {
            return 0;
        }        
        #endregion
        
        #region ICollectionElementCallbackSubscriber implementation
        
        public void OnSetupElement(ICollectionViewElement element)
        {
            var rewardRow = element as AppGlobalEventLeaderboardRewardsRowView;
            
            if (rewardRow == null)
            {
                return;
            }
            
            // The row's Index picks the tier here and the badge in the row view.
            int index = rewardRow.Index;            
            var data = GetElementData(index);
            rewardRow.Configure(data);
        }
        
        public void OnCleanupElement(ICollectionViewElement element)
        {
            var rewardRow = element as AppGlobalEventLeaderboardRewardsRowView;
            if(rewardRow != null)
            {
                rewardRow.Reset();
            }
        }
        
        #endregion

        public AppGlobalEventLeaderboardRewardsRowConfig GetElementData(int index)
        {
            // Each Ranks entry is read as a tier's last rank. A tier starts one past the previous
            // entry, with 0 before the first. For example, Ranks [1, 2, 3, 10] gives "4-10" at
            // index 3 and "2" at index 1.
            int rank = _data.Ranks[index];
            int prevRank = 0;
            
            if(index > 0)
            {
                prevRank = _data.Ranks[index - 1];
            }
            
            string rankString;
            if(rank > prevRank + 1)
            {
                rankString = (prevRank + 1).ToString() + "-" + rank.ToString();
            }
            else
            {
                rankString = rank.ToString();
            }
            
            // Every reward for the tier is cast to AppItemReward; any other reward type throws
            // InvalidCastException.
            var rankedRewards = _data.RewardsForRank(rank).ConvertAll((x) => (AppItemReward) x );
            
            return new AppGlobalEventLeaderboardRewardsRowConfig { rank = rankString, rewards = rankedRewards };
        }

        public void CloseDialog()
        {
            this._dialog.Hide();
        }
        
        public void OnViewDismiss(GameObject view)
        {
            //unpause the game under it
            if( ApplicationController.Instance.IsGameActive() ){
                // Unpauses only when the game is active, mirroring the pause taken in ShowView.
                AppGameController.Instance.SetPaused ( false ) ;
            }

            RemoveListeners();

            this._dialog.UnsubscribeToViewEvents (this);

            // If the application was paused and the quit shortcut was pressed,
            // the ViewPresentationManager may already be gone
            if (ViewPresentationManager.Instance != null)
            {
                ViewPresentationManager.Instance.Remove (this.ShowView);
            }
        }
    }
}
