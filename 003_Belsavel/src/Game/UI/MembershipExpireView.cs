/*
 * Dialog view for an expired membership that fills its images and texts from a purchase UI
 * delegate and forwards the buy and close buttons to it. Configure must run first, since it sets
 * the delegate that RefreshView and both handlers read.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.Game.UI
{
    public class MembershipExpireView : MonoBehaviour, IConfigurable<MembershipPurchaseUIDelegate>
    {
        [SerializeField]
        private Image _largeRewardImage;    
        [SerializeField]
        private Image _initialRewardIcon;
        [SerializeField]
        private Image _recurringRewardIcon;
        [SerializeField]
        private FontController _initalRewardCountText;     
        [SerializeField]
        private FontController _recurringRewardText;   
        [SerializeField]
        private FontController _durationText;   
        [SerializeField]
        private FontController _buyButtonText;   
        [SerializeField]
        private FontController _intervalBannerText;
       
        private MembershipPurchaseUIDelegate _delegate;

        public void Configure(MembershipPurchaseUIDelegate uiDelegate)
        {
            _delegate = uiDelegate;
            RefreshView();
        }        

        void RefreshView()
        {
            // Everything is filled once, at configure time; nothing here refreshes it later, so
            // the view keeps the delegate's values from that moment.
            _largeRewardImage.AsyncLoadSprite(_delegate.LargeRewardItemImageName());
            _initialRewardIcon.AsyncLoadSprite(_delegate.SmallRewardImageName());
            _recurringRewardIcon.AsyncLoadSprite(_delegate.RewardItemImageName());
            _initalRewardCountText.text = _delegate.InitalRewardCountText();
            _recurringRewardText.text = _delegate.RecurringRewardCountNameText();
            _durationText.text = _delegate.DurationText();
            _intervalBannerText.text = _delegate.IntervalBannerText();
            _buyButtonText.text = _delegate.PurchaseButtonText();
        }

        /// <summary>
        /// Both buttons only forward to the delegate, which decides what buying or closing actually
        /// does.
        /// </summary>
        public void OnBuyButtonPressed()
        {
            _delegate.OnPurchaseButtonPressed();
        }

        public void OnCloseButtonPressed()
        {
            _delegate.OnCloseBottonPressed();
        }
    }
}
