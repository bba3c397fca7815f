/*
 * Fills one prize row with a tier's rewards and rank label, and shows a badge image picked by the
 * row's Index. SetupRewardViews gets an empty stat-view array, so only the item views are used.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Game.Rewards;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    public class AppGlobalEventLeaderboardRewardsRowView : MonoBehaviour, IConfigurable<AppGlobalEventLeaderboardRewardsRowConfig>, ICollectionViewElement
    {
        [SerializeField]
        UnityEngine.UI.Image[] _badgeImages;
        
        [SerializeField]
        FontController	_badgeNumber;

        [SerializeField]
        GameObject[] _itemViews;
        
        [SerializeField]
        UnityEngine.UI.Image[] _itemImages;
        [SerializeField]
        FontController[] _itemLabels;
        
        public void Configure(AppGlobalEventLeaderboardRewardsRowConfig rewardConfig)
        {
            var statViews = new GameObject[]{};
            
            AppItemRewardViewUtil.SetupRewardViews(rewardConfig.rewards, _itemViews, statViews, _itemImages, _itemLabels);
            
            SetupBadge(rewardConfig.rank);
        }
        
        public void Reset()
        {
            // Hides every badge so a recycled row does not keep an earlier one.
            for(int i = 0; i < _badgeImages.Length; i++)
            {
                _badgeImages[i].gameObject.SetActive(false);
            }
            
        }
        
        private void SetupBadge(string rankString)
        {
            _badgeNumber.text = rankString;
            
            // Only indices within the badge array get a badge. With three images, Index 2 shows
            // the third and Index 5 shows none.
            if(Index < _badgeImages.Length)
            {
                _badgeImages[Index].gameObject.SetActive(true);
            }
        }
        
        #region ICollectionViewElement interface
        
        public int Index { get; set; }
        
        #endregion      
    }
}
