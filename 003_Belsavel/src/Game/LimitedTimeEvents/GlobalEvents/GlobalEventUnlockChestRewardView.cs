/*
 * Shows the rewards of an unlocked chest with a header naming the prize number, and passes the
 * collect press to the controller given in the config. Configure works on a copy of the reward
 * list, so the padding it adds never changes the caller's list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Rewards;
using Belsavel.Game.Rewards;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    public class GlobalEventUnlockChestRewardViewConfig
    {
        public List<AppItemReward>          rewards;
        public int                          prizeNumber;
        public GlobalEventUnlockChestRewardViewController          controller;
    }
    
    public class GlobalEventUnlockChestRewardView : MonoBehaviour, IConfigurable<GlobalEventUnlockChestRewardViewConfig>
    {
        private GlobalEventUnlockChestRewardViewConfig _config;
        
        [SerializeField]
        private GameObject[] _rewardViews;
        [SerializeField]
        private Image[] _rewardItemImages;
        [SerializeField]
        private FontController[] _rewardItemQuantityLabels;
        [SerializeField]
        private FontController _bodyText;

        public void Configure(GlobalEventUnlockChestRewardViewConfig config)
        {
            this._config = config;
            
            // Copying the list keeps the null inserted below out of the caller's list.
            List<AppItemReward> rewardsToConfigure = new List<AppItemReward>(config.rewards);
            if (rewardsToConfigure.Count == 2)
            {
                // This alpha-beta chest reward displays 3 items, but only 2 are passed in using the model.
                // Insert a null object effectively to hide the 3rd item.
                
                rewardsToConfigure.Insert(0, null);
            }
            
            // With two rewards [A, B] the list becomes [null, A, B], so the first slot receives
            // null and A and B land in slots two and three; any other count is passed on
            // unchanged.
            AppItemRewardViewUtil.SetupRewardViews(rewardsToConfigure, this._rewardViews, null, this._rewardItemImages, this._rewardItemQuantityLabels);
            
            // The prize number is the format argument of the localized header.
            this._bodyText.text     = AppStrings.Instance.StringForKey("GLOBALEVENT_UNLOCK_CHEST_DIALOG:HEADER", config.prizeNumber);
        }
        
        /// <summary>
        /// This requires Configure to have stored a config whose controller is set.
        /// </summary>
        public void OnCollectButtonPressed()
        {
            this._config.controller.OnCollectButtonPressed();
        }
    }
}
