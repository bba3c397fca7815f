/*
 * Config and view for the replay event prizes dialog. Configure fills a fixed set of reward slots
 * from the config's rewards. It shows each reward's sprite and an "xN" count, but shows an
 * infinite-energy reward as whole hours. It also remembers that reward's raw count. The main
 * button passes that count to the controller, which uses it to decide whether to open the
 * unlimited-lives dialog.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.ReplayEvent.UI
{
    using Belsavel.Game.Rewards;

    public class ReplayEventPrizesViewConfig
    {
        /// <summary>
        /// Set by the ReplayEventPrizesViewController constructor, not by the code that creates the
        /// config.
        /// </summary>
        public ReplayEventPrizesViewController controller;
        public List<AppItemReward> rewards;
        public System.Action dismissCallback;
    };

    public class ReplayEventPrizesView : MonoBehaviour, IConfigurable<ReplayEventPrizesViewConfig>
    {
        ReplayEventPrizesViewConfig _config;
        int _unlimitedLivesPrizeQuantity;

        [SerializeField] GameObject[] _rewardViews;
        [SerializeField] Image[] _rewardItemImages;
        [SerializeField] FontController[] _rewardItemQuantityLabels;

        public void Configure(ReplayEventPrizesViewConfig config)
        {
            _config = config;
            // -1 means no unlimited-lives reward. The controller only treats values above 0 as
            // earned.
            _unlimitedLivesPrizeQuantity = -1;
            List<AppItemReward> rewards = _config.rewards;

            // Slots past the end of the reward list are hidden. Rewards beyond the number of slots
            // are never shown.
            for (int i = 0; i < _rewardViews.Length; ++i)
            {
                // A slot is filled only when the reward and all three parallel slot arrays have an
                // entry at i. Otherwise it is hidden.
                if (i < rewards.Count && i < _rewardViews.Length && i < _rewardItemImages.Length && i < _rewardItemQuantityLabels.Length)
                {
                    AppItemReward reward = rewards[i];

                    _rewardViews[i].SetActive(true);
                    _rewardItemImages[i].AsyncLoadSprite(reward.DisplaySpriteName(), null, true, true);

                    string quantity = string.Format("x{0}", reward.Count());
                    if (reward.BonusTypeOfItem() == BonusType.BonusTypeInfiniteEnergy)
                    {
                        int rewardCount = reward.Count();
                        // The count is read as seconds and shown as floored hours. For example,
                        // 5400 seconds is 1.5 hours, so "1" goes into the TIME:H string.
                        System.TimeSpan timeRemaining = new System.TimeSpan(0, 0, rewardCount);
                        quantity = AppStrings.Instance.StringForKey("TIME:H", Mathf.FloorToInt((float)timeRemaining.TotalHours));
                        // If there is more than one infinite-energy reward, the last one's count
                        // is kept.
                        _unlimitedLivesPrizeQuantity = rewardCount;
                    }

                    _rewardItemQuantityLabels[i].text = quantity;
                }
                else
                {
                    _rewardViews[i].SetActive(false);
                }
            }
        }

        public void OnMainButtonPressed()
        {
            _config.controller.OnMainButtonPressed(_unlimitedLivesPrizeQuantity);
        }
    };
};
