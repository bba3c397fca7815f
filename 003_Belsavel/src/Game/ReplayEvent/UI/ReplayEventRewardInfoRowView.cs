/*
 * One rank row in the reward-info list. Configure fills the row's item cells from one tier's
 * reward list, then sets the rank badge from Index. Reset hides the badge when the row is cleaned
 * up.
 */
using UnityEngine;
using System.Collections.Generic;
using Belsavel.UI;
using Belsavel.Core;
using UnityEngine.UI;
using Belsavel.Puzzle;
using Belsavel.ReplayEvent;

namespace Belsavel.Game.ReplayEvent.UI
{
    using Belsavel.Game.Rewards;

    public class ReplayEventRewardInfoRowView : MonoBehaviour, IConfigurable<List<PuzzleItemRewardMessage>>, ICollectionViewElement
    {
        [SerializeField] Image _badgeImage;
        [SerializeField] FontController _badgeNumber;
        [SerializeField] List<ReplayEventRewardInfoRowItemView> _itemViews = new List<ReplayEventRewardInfoRowItemView>();

        /// <summary>
        /// Index must already be set, because SetupBadge reads it. The controller's OnSetupElement
        /// reads Index to pick the list and then calls this.
        /// </summary>
        public void Configure(List<PuzzleItemRewardMessage> rewardsList)
        {
            // populate images
            for (int i = 0; i < _itemViews.Count; ++i)
            {
                // Null slots are skipped. Slots past the end of the list are hidden. Rewards
                // beyond the number of slots are not shown.
                if (_itemViews[i] != null)
                {
                    if (i < rewardsList.Count)
                    {
                        _itemViews[i].gameObject.SetActive(true);
                        _itemViews[i].Configure(rewardsList[i]);
                    }
                    else
                    {
                        _itemViews[i].gameObject.SetActive(false);
                    }
                }
                
            }

            SetupBadge();
        }

        public void Reset()
        {
            _badgeImage.gameObject.SetActive(false);
        }

        void SetupBadge()
        {
            // Index is zero-based, so Index 0 shows rank "1".
            int rank = Index + 1; 

            _badgeNumber.text = rank.ToString();

            string badgeImageAsset = ReplayEventUtils.GetBadgeImageForLeaderboardRank(rank);

            // Ranks with no badge asset hide the image but keep the number.
            if (!string.IsNullOrEmpty(badgeImageAsset))
            {
                _badgeImage.gameObject.SetActive(true);
                _badgeImage.AsyncLoadSprite(badgeImageAsset, null, true, true);
            }
            else
            {
                _badgeImage.gameObject.SetActive(false);
            }
        }

        #region ICollectionViewElement
        /// <summary>
        /// Assigned from outside the row. It is both the data position and the rank source.
        /// </summary>
        public int Index { get; set; }
        #endregion
    };
};
