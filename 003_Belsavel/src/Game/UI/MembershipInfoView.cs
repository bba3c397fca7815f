/*
 * Fills the membership info dialog from a MembershipPurchaseUIDelegate and forwards its three
 * button presses to that delegate. Configure must run before any button handler, because SetupView
 * and the handlers all dereference the stored delegate.
 */
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.UI
{
    public class MembershipInfoView : MonoBehaviour, IConfigurable<MembershipPurchaseUIDelegate>
    {
        [SerializeField] public FontController _titleText; 

        [SerializeField] private FontController _initalRewardCountText;
        
        [SerializeField] private Image _largeRewardImage;

        [SerializeField] private Image[] _rewardIcons;
        
        [SerializeField] private FontController _recurringRewardText;
        
        [SerializeField] private FontController _durationText;
        
        [SerializeField] private FontController _fictionalSavingText;
        
        [SerializeField] private FontController _buyButtonText;
        
        [SerializeField] private FontController _intervalBannerText;
        
        private MembershipPurchaseUIDelegate _delegate;

        public void Configure(MembershipPurchaseUIDelegate uiDelegate)
        {
            _delegate      = uiDelegate;

            SetupView();
        }
        
        /// <summary>
        /// All texts and images are set once here and nothing refreshes them later, so a changed
        /// delegate needs another Configure call.
        /// </summary>
        private void SetupView()
        {
            _titleText.text                 = _delegate.MembershipTitle();
            // The initial reward count is shown as a plain number via ToString, with no
            // formatting.
            _initalRewardCountText.text     = _delegate.InitialRewardCount().ToString();
            _recurringRewardText.text       = _delegate.RecurringRewardCountNameText();
            _durationText.text              = _delegate.DurationText();
            _fictionalSavingText.text       = _delegate.FictionalSavingText();
            _buyButtonText.text             = _delegate.PurchaseButtonText();
            _intervalBannerText.text        = _delegate.IntervalBannerText();

            // Sprites load asynchronously with no controller, so the images may appear after the
            // texts.
            _largeRewardImage.AsyncLoadSprite(_delegate.LargeRewardItemImageName(), controller : null );
    
            // Every icon in the array gets the same small reward image; an empty array simply
            // shows no icons.
            foreach( var iconView in _rewardIcons )
            {
                iconView.AsyncLoadSprite( _delegate.SmallRewardImageName(), controller : null  );
            }
        }

        public void OnBuyButtonPressed()
        {
            _delegate.OnPurchaseButtonPressed();
        }

        public void OnCloseButtonPressed()
        {
            _delegate.OnCloseBottonPressed();
        }

        public void OnInfoButtonPressed()
        {
            _delegate.ShowInfoDialog();
        }
    }
}
