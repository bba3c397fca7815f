/*
 * Shows the rewards granted after losing the crown. Configure copies the reward list, pads it, and
 * hands it to the shared reward view utility with the serialized slots, then loads the character
 * sprite. The retake button logs an analytics event with the current bracket and forwards to the
 * controller stored in the config.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.LimitedTimeEvents.KingOfTheHill;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;
using R8 = Belsavel.Game.GenericRewards;
using GR = Belsavel.Game.Rewards;
using Belsavel.Rewards;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
    public class KingOfTheHillNewKingRewardView : MonoBehaviour, IConfigurable<KingOfTheHillNewKingRewardConfig>
    {
        [SerializeField] private GameObject[]    _rewardViews;
        [SerializeField] private Image[]         _rewardItemImages;
        [SerializeField] private FontController[] _rewardItemQuantityLabels;
        [SerializeField] private Image           _characterImage;

        private KingOfTheHillNewKingRewardConfig _config;

        public void Configure(KingOfTheHillNewKingRewardConfig config)
        {
            _config = config;
            
            // The list is copied so the insertion below leaves the caller's config.rewards
            // unchanged.
            var rewards = new List<GR.AppItemReward>(config.rewards);
                   
            // With exactly two rewards, a leading null shifts them to positions 1 and 2 of the
            // list given to SetupRewardViews. Other counts pass through unchanged.
            if (rewards.Count == 2)
            {
                rewards.Insert(0, null);
            }       
            
            GR.AppItemRewardViewUtil.SetupRewardViews(
                rewards, 
                _rewardViews, 
                null, 
                _rewardItemImages, 
                _rewardItemQuantityLabels);
                
            if(_characterImage != null && string.IsNullOrEmpty(config.characterImage) == false)
            {
               _characterImage.AsyncLoadSprite(config.characterImage);
            }
        }

        public void OnRetakeButtonPressed()
        {
            // The bracket id is read when the button is tapped and goes into the analytics log
            // entry.
            var bracketId = ManagedSingleton<KingOfTheHillEventManager>.Instance.GetCurrentBracketId();

            KingOfTheHillTracker.LogKingOfTheHill("KohEventStage",
                               "PrizeTwoDialog",
                               5,
                               "Click",
                               bracketId);

            _config.controller.OnRetakeButtonPressed();
        }
    }
}
