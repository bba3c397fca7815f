/*
 * Displays a notice about an item granted for an in-app purchase: header and body text plus one of
 * three reward panels, chosen from the configured item. Button presses are forwarded to
 * GrantsItemForIapNoticeViewController, which decides what happens next.
 */
using Belsavel.Core;
using Belsavel.Game.Items;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game
{
    public class GrantsItemForIapNoticeView : MonoBehaviour, IConfigurable<GrantsItemForIapNoticeConfig>
    {
        [SerializeField] FontController _headerText;
        [SerializeField] FontController _bodyText;

        [SerializeField] GameObject _unlimitedLivesRewardView;
        [SerializeField] GameObject _boostRewardView;
        [SerializeField] GameObject _combinedRewardView;

        [SerializeField] Image _boostItemImage;
        [SerializeField] Image _combinedBoostItemImage;

        GrantsItemForIapNoticeViewController _controller;

        public void Configure(GrantsItemForIapNoticeConfig config)
        {
            _controller = config.controller;

            _headerText.SetTextIfStringNotNull (config.headerText);
            _bodyText.SetTextIfStringNotNull(config.bodyText);

            // All panels are turned off first, so at most one is active after ShowRewardView.
            ResetRewardViews();
            ShowRewardView(config.displayItem, config.showBothEnergyAndBoost);
        }

        void ResetRewardViews()
        {
            _unlimitedLivesRewardView.SetActive(false);
            _boostRewardView.SetActive(false);
            _combinedRewardView.SetActive(false);
        }

        /// <summary>
        /// A null item leaves every panel hidden. Infinite energy uses the unlimited lives panel.
        /// Any other bonus shows the boost panel, or the combined panel when both energy and boost
        /// are to be shown, and loads the item's icon asynchronously into that panel's image.
        /// </summary>
        void ShowRewardView(IAppItem displayItem, bool showBothEnergyAndBoost)
        {
            if (displayItem != null)
            {
                if(displayItem.BonusType == BonusType.BonusTypeInfiniteEnergy)
                {
                    _unlimitedLivesRewardView.SetActive(true);
                }
                else
                {
                    var boostItemImage = showBothEnergyAndBoost ? _combinedBoostItemImage : _boostItemImage;
                    var rewardItemView = showBothEnergyAndBoost ? _combinedRewardView : _boostRewardView;
                    boostItemImage.AsyncLoadSprite(displayItem.Item.Icon);
                    rewardItemView.SetActive(true);
                }
            }
        }

        public void OnContinueButtonPressed()
        {
            _controller.OnContinueButtonPressed();
        }

        public void OnCloseButtonPressed()
        {
            _controller.OnCloseButtonPressed();
        }
    }
}
