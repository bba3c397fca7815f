/*
 * Shop card for a membership product that shows either a purchase layout or, while the membership
 * is active, a collection layout. Configure stores the controller and builds the view, and every
 * text, image and state shown comes from that controller, with button presses forwarded to it.
 * While collection is on cooldown, a countdown calls RefreshView again when it ends, so the card
 * rebuilds itself into the state the controller reports at that moment.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.Game.UI
{
    public class MembershipCurrencyItemView : MonoBehaviour, IConfigurable<MembershipCurrencyItemViewController>
    {
        [SerializeField]
        private GameObject _activeContainer;
        [SerializeField]
        private GameObject _purchaseContainer;

        [SerializeField]
        private GameObject _readyToCollectContainer;
        [SerializeField]
        private GameObject _waitForCollectionContainer;
        [SerializeField]
        private GameObject _readyTextContainer;
        [SerializeField]
        private FontController _priceText;
        [SerializeField]
        private FontController _packageInfoText; 
        [SerializeField]
        private FontController _durationText;
        [SerializeField]
        private FontController _recurringRewardTitleText;
        [SerializeField]
        private FontController _recurringRewardCountText; 
        [SerializeField]
        private Image _recurringRewardItemIcon;
        [SerializeField]
        private Image _cardRewardItemIcon;
        [SerializeField]
        private FontController _recurringIntervalInfoText;
        [SerializeField]
        private CountdownLabel _collectionTimer; 

        /// <summary>
        /// Set by Configure; every refresh and both button handlers read it, so Configure has to
        /// run before anything else on this view.
        /// </summary>
        MembershipCurrencyItemViewController _controller;

        public void Configure(MembershipCurrencyItemViewController controller)
        {
            _controller = controller;

            RefreshView();
        }

        /// <summary>
        /// Hides both top-level layouts so that only the one chosen by RefreshView ends up visible.
        /// </summary>
        void ResetView()
        {
            _activeContainer.SetActive(false);
            _purchaseContainer.SetActive(false);
        }

        void RefreshView()
        {
            // The clock is read once so the active check, the interval text and the remaining
            // cooldown all describe the same moment.
            long time = TimeUtils.Now;
            ResetView();

            // As a result, a membership that ends within the next 5 seconds already gets the
            // purchase layout.
            if (_controller.IsMembershipActive(time + 5)) //adding 5 to life for time to render views
            {
                SetupActiveView(time);
            }
            else
            {
                SetupPurchaseView();
            }
        }

        void SetupActiveView(long time)
        {
            _activeContainer.SetActive(true);
            _cardRewardItemIcon.AsyncLoadSprite(_controller.CardRewardItemImageName());
            // The three collection sub-containers are all switched off first, because a refresh
            // can follow an earlier one that left some of them on.
            _readyToCollectContainer.SetActive(false);
            _waitForCollectionContainer.SetActive(false);
            _readyTextContainer.SetActive(false);

            //Recurring Rewards
            _recurringRewardItemIcon.AsyncLoadSprite(_controller.RewardItemImageName());
            _recurringRewardTitleText.text = _controller.RecurringRewardTitle();
            _recurringRewardCountText.text = _controller.RecurringRewardCount().ToString();
            _recurringIntervalInfoText.text = _controller.RecurringInvervalInfoText(time);

            if (_controller.IsMembershipReadyToCollect(time))
            {
                _readyTextContainer.SetActive(true);
                _readyToCollectContainer.SetActive(true);
            }
            else
            {
                _waitForCollectionContainer.SetActive(true);

                // Counts down the remaining cooldown in hours, minutes and seconds; RefreshView is
                // passed as the last callback, so when the count finishes the card rebuilds
                // itself.
                _collectionTimer.SetupCountdown(
                    _controller.CollectionTimeRemaining(time), 
                    TimeUtils.FormatInHMS, 
                    null, 
                    RefreshView
                );
            }
        } 

        private void SetupPurchaseView()
        {
            _purchaseContainer.SetActive(true);
            _cardRewardItemIcon.AsyncLoadSprite(_controller.CardRewardItemImageName());

            _priceText.text = _controller.PriceText();
            _packageInfoText.text = _controller.PackageInfoText();
            _durationText.text = _controller.DurationText();
        }

        public void OnInfoButtonPressed() 
        {
            _controller.OnInfoButtonPressed();
        }

        public void OnCollectionButtonPressed()
        {
            _controller.OnCollectButtonPressed();
        }
    }
}
