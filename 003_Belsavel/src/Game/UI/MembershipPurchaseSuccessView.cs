/*
 * Fills the purchase-success dialog with images and texts taken from its
 * MembershipPurchaseSuccessViewController and forwards the confirm press back to it. Configure
 * stores the controller and sets everything at once, so it must run before the confirm button is
 * used.
 */
using Belsavel.CurrencyShop;
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.UI
{
    public class MembershipPurchaseSuccessView : MonoBehaviour, IConfigurable<MembershipPurchaseSuccessViewController>
    {
        [SerializeField] private Image _largeRewardImage;
        [SerializeField] private Image _smallRewardImage;
        [SerializeField] private FontController _initialRewardText;
        [SerializeField] FontController _recurringRewardReminderText;

        private MembershipPurchaseSuccessViewController _controller;
        public void Configure(MembershipPurchaseSuccessViewController controller)
        {
            _controller = controller;

            SetupView();
        }

        private void SetupView()
        {
            // Both sprites load asynchronously with no controller, so they may show up after the
            // texts.
            _largeRewardImage.AsyncLoadSprite(controller : null, assetName : _controller.LargeRewardImageName() );
            _smallRewardImage.AsyncLoadSprite(controller : null, assetName : _controller.SmallRewardImageName() );

            _initialRewardText.text = _controller.InitialRewardText();

            _recurringRewardReminderText.text = _controller.RecurringReminderText();
        } 

        public void OnConfirmButtonPressed()
        {
            _controller.OnConfirmButtonPressed();
        }
    }
}
