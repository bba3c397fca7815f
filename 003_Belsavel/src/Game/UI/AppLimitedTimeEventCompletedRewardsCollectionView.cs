/*
 * Wraps a CollectionView for the reward strip. Configure makes the controller the data provider
 * and element subscriber, registers this view for layout callbacks and reloads. After each layout,
 * horizontal scrolling is turned on only when there are more than NUM_ELEMENTS_BEFORE_SCROLL
 * rewards.
 */
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Game.LimitedTimeEvents;

using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.UI
{
    public class AppLimitedTimeEventCompletedRewardsCollectionView : MonoBehaviour, IConfigurable<AppLimitedTimeEventCompletedRewardsCollectionViewController>, ICollectionViewCallbackSubscriber
    {
        /// <summary>
        /// With 5 rewards scrolling stays off; with 6 it turns on.
        /// </summary>
        private const int NUM_ELEMENTS_BEFORE_SCROLL = 5;
        
        [SerializeField]
        private CollectionView _collectionView;
        [SerializeField]
        private ScrollRectStep _scrollRect;
        
        private AppLimitedTimeEventCompletedRewardsCollectionViewController  _controller;

        void OnDestroy()
        {
            if (_collectionView != null)
            {
                _collectionView.Unsubscribe(this);
            }
        }

        public void Configure(AppLimitedTimeEventCompletedRewardsCollectionViewController controller)
        {
            _controller = controller;
            // Both roles are set before ReloadData, which queries them for the count and each
            // element.
            _collectionView.ElementCallbackSubscriber = _controller;
            _collectionView.DataProvider = _controller;

            _collectionView.Subscribe(this);
            _collectionView.ReloadData();
        }

        public void OnCollectionLayoutComplete(ICollectionView collectionView)
        {
            var count = _controller.GetElementsCount();
            // Recomputed on every layout pass, so a reload with fewer rewards turns scrolling back
            // off.
            if (count > NUM_ELEMENTS_BEFORE_SCROLL)
            {
                _scrollRect.horizontal = true;
            }
            else
            {
                _scrollRect.horizontal = false;
            }
        }
    }
}
