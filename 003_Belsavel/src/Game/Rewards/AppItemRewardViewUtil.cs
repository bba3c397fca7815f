/*
 * Fills a fixed row of reward slots from a reward list, showing a slot for each present reward,
 * hiding the rest, and showing plus signs only between shown rewards.
 */
using Belsavel.Core;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.Rewards {
    public class AppItemRewardViewUtil {

        public static void SetupRewardViews(List<AppItemReward> rewards, GameObject[] _rewardViews, GameObject[] _plusSignViews, Image[] _rewardItemImages,
                                            Belsavel.UI.FontController[] _rewardItemQuantityLabels) {
            // _plusSignViews may be null, but if any other argument is null every slot is left as
            // it is.
            if(rewards == null || _rewardViews == null || _rewardItemImages == null || _rewardItemQuantityLabels == null) {
                return;
            }

            // Slot i shows only when a non-null reward and both an image and a label entry exist
            // at i. Plus sign i-1 sits between slots i-1 and i. Example: two rewards and three
            // slots show slots 0 and 1 and plus sign 0, and hide slot 2 and plus sign 1.
            for(int i =0; i < _rewardViews.Length; i++) {
                if(i < rewards.Count && rewards[i] != null && i < _rewardItemImages.Length && i < _rewardItemQuantityLabels.Length) {
                    var reward = rewards[i];
                    _rewardViews[i].SetActive(true);
                    _rewardItemImages[i].AsyncLoadSprite(reward.DisplaySpriteName(), null);
                    if(_rewardItemQuantityLabels[i] != null) {
                        _rewardItemQuantityLabels[i].text = reward.DisplayText();
                    }
    
                    // set the plus sign for prior reward;
                    if(_plusSignViews != null && i > 0 && (i - 1) < _plusSignViews.Length) {
                        // The sign also needs the earlier reward to be non-null, so a null reward
                        // never gets a sign after it.
                        _plusSignViews[i - 1].SetActive(rewards[i - 1] != null);
                    }
                }
                else {
                    _rewardViews[i].SetActive(false);
                    if(_plusSignViews != null && i > 0 && (i - 1) < _plusSignViews.Length) {
                        _plusSignViews[i - 1].SetActive(false);
                    }
                }
            }
        }
    }
}
