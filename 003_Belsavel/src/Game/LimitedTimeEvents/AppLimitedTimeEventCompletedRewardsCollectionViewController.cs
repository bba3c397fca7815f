/*
 * Feeds a reward list into a collection view of reward cells. Present configures the view with
 * this controller as both data provider and element callback subscriber. The view then asks for
 * the count, prefab name and sizes of each index. OnSetupElement builds a config for the element's
 * index and passes it to the cell. A null reward message gives zero elements.
 */
using Belsavel.Game.LimitedTimeEvents;
using Belsavel.Core.Localization;
using Belsavel.Puzzle;
using Belsavel.UI;
using Belsavel.Game.UI;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Game.LimitedTimeEvents
{
    public class AppLimitedTimeEventCompletedRewardsCollectionViewController : ICollectionElementDataProvider<AppLimitedTimeRewardItemViewConfig>, ICollectionElementCallbackSubscriber, ICollectionViewDataProvider
    {
        private AppLimitedTimeEventCompletedRewardsCollectionView                  _collectionView;
        private PuzzleItemRewardListMessage                     _rewardListMessage;
        
        public AppLimitedTimeEventCompletedRewardsCollectionViewController(PuzzleItemRewardListMessage rewardListMessage, AppLimitedTimeEventCompletedRewardsCollectionView collectionView)
        {
            _rewardListMessage = rewardListMessage;
            _collectionView = collectionView;
        }

        public static void Present(AppLimitedTimeEventCompletedRewardsCollectionViewController controller)
        {
            controller.ShowView();
        }
        
        private void ShowView()
        {
            _collectionView.Configure(this);
        }
        
        public AppLimitedTimeRewardItemViewConfig GetElementData(int index)
        {
            // Returns null instead of throwing for an index at or past the end; with 3 rewards,
            // index 3 yields null.
            if (_rewardListMessage != null && index < _rewardListMessage.values.Length)
            {
                // A fresh config is built on every call, including each OnSetupElement call.
                return  new AppLimitedTimeRewardItemViewConfig(_rewardListMessage.values[index]);
            }
            else
            {
                return null;
            }
        }
        
        public int GetElementsCount()
        {
            return  _rewardListMessage != null ? _rewardListMessage.values.Length : 0;
        }
        
        public string GetElementName(int index)
        {
            return "LimitedTimeEventRewardItem";
        }
        
        public string GetStandinName(int index)
        {
            return "----------";
        }
        
        public Size GetElementSize(int index)
        {
            // Sizes are fixed and identical for every index: preferred 200x200, minimum 85.8x170,
            // with both flexible values 0.
            return new Size(200, 200);
        }
        
        public Size GetElementMinSize(int index)
        {
            return new Size(85.8f, 170);
        }
        
        public int GetElementFlexibleWidth(int index)
        {
            return 0;
        }
        
        public int GetElementFlexibleHeight(int index)
        {
            return 0;
        }
        
        public void OnSetupElement(ICollectionViewElement element)
        {
            // The element is assumed to be a reward item view, and its Index selects which reward
            // it shows.
            AppLimitedTimeEventCompletedRewardItemView itemView = element as AppLimitedTimeEventCompletedRewardItemView;
            AppLimitedTimeRewardItemViewConfig config = GetElementData(element.Index);
            
            itemView.Configure(config);
        }
        
        /// <summary>
        /// Cells hold no resources from this controller, so cleanup has nothing to release.
        /// </summary>
        public void OnCleanupElement(ICollectionViewElement element)
        {
            
        }
    }
}
