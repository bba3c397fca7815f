/*
 * Fills the membership message-of-the-day dialog from a MembershipPurchaseUIDelegate and forwards
 * buy and close presses to it. Configure must be called first, since every other member reads the
 * stored delegate.
 */
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.UI
{
    public class MembershipMOTDView : MonoBehaviour, IConfigurable<MembershipPurchaseUIDelegate>
    {
        [SerializeField] private FontController _titleText; 
       
        [SerializeField] private Image _largeRewardImage;
       
        [SerializeField] private Image[] _smallRewardIcons;
       
        [SerializeField] private Image _recurringRewardIcon;
       
        [SerializeField] private FontController _largeInitalRewardCountText;
       
        [SerializeField] private FontController _initalRewardCountText;
       
        [SerializeField] private FontController _recurringRewardText;

        [SerializeField] private FontController _durationText;
        
        [SerializeField] private FontController _buyButtonText;

        [SerializeField] private FontController _intervalBannerText;

        private MembershipPurchaseUIDelegate _delegate;
        
        public void Configure(MembershipPurchaseUIDelegate uiDelegate)
        {
            _delegate = uiDelegate;

            RefreshView();
        }
        
        /// <summary>
        /// Images are requested first, then the texts are set. Sprite loads are asynchronous with
        /// no controller, so images can appear after the texts.
        /// </summary>
        private void RefreshView()
        {
            _largeRewardImage.AsyncLoadSprite(controller : null, assetName : _delegate.LargeRewardItemImageName() );
            
            foreach( var iconView in _smallRewardIcons )
            {
                // Every small icon gets the same small reward image.
                iconView.AsyncLoadSprite(controller : null, assetName : _delegate.SmallRewardImageName());
            }
            
            // The recurring icon uses the reward item image, not the small or large one.
            _recurringRewardIcon.AsyncLoadSprite(controller : null, assetName : _delegate.RewardItemImageName());
 
            // The initial reward count appears twice: as a bare number in the large label, and as
            // the delegate's own text in the smaller label.
            _largeInitalRewardCountText.text    = _delegate.InitialRewardCount().ToString();
            _titleText.text                     = _delegate.MembershipTitle();
            _initalRewardCountText.text         = _delegate.InitalRewardCountText();
            _recurringRewardText.text           = _delegate.RecurringRewardCountNameText();
            _durationText.text                  = _delegate.DurationText();
            _intervalBannerText.text            = _delegate.IntervalBannerText();
            _buyButtonText.text                 = _delegate.PurchaseButtonText();
        }

        public void OnBuyButtonPressed()
        {
            _delegate.OnPurchaseButtonPressed();
        }

        public void OnCloseButtonPressed()
        {
            // There is no info button handler here, unlike MembershipInfoView.
            _delegate.OnCloseBottonPressed();
        }
    }
}
