/*
 * Shows the prize tiers of a global event in a collection view. Configure makes the given
 * controller both the data provider and the element callback subscriber, then reloads; a null
 * controller leaves the collection view untouched. Layout exposes the grid so the controller can
 * size elements from its cell size.
 */
using UnityEngine;
using Belsavel.UI;
using Belsavel.Core;
using UnityEngine.UI;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    public class AppGlobalEventLeaderboardRewardsDialogView : MonoBehaviour, IConfigurable<AppGlobalEventLeaderboardRewardsDialogViewController>{
        [SerializeField]
        CollectionView _collectionView;

        [SerializeField]
        GridLayoutGroup _layoutGroup;

        AppGlobalEventLeaderboardRewardsDialogViewController _controller;
        
        public GridLayoutGroup Layout { get { return _layoutGroup; } }

        public void Configure(AppGlobalEventLeaderboardRewardsDialogViewController inputController)
        {
            this._controller = inputController;
            if (_controller != null)
            {
                _collectionView.DataProvider = _controller;
                _collectionView.ElementCallbackSubscriber = _controller;
                
                _collectionView.ReloadData();
            }
        }
    }
}
