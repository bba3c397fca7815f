/*
 * Drives a membership purchase dialog. It is built with a store item, a membership package, an
 * optional dialog and four caller callbacks. Its text and image getters pass through to
 * MembershipUIHelper for the package. OnPurchaseButtonPressed shows a processing view and starts
 * the store purchase. Exactly one of the three private callbacks then dismisses that view, hides
 * the dialog and routes to the caller's success, error or cancel action. The success and error
 * actions run only after the follow-up view is closed.
 */
using UnityEngine;
using System;

namespace Belsavel.Game.UI
{
    public class MembershipPurchaseUIDelegate
    {
        private Belsavel.CurrencyShop.ICurrencyShopItem _shopItem;
        private Belsavel.Membership.IMembershipPackage _membershipPackage;
        private Belsavel.Membership.IMembershipPackageManager _membershipPackageManager;
        private Belsavel.UI.Dialog _dialog;

        #region Callbacks

        /// <summary>
        /// These no-op defaults are replaced by the constructor arguments, which may be null. That
        /// is why every call site checks for null first.
        /// </summary>
        private Action<Belsavel.CurrencyShop.ICurrencyShopItem> _purchaseStartAction = (obj) => {};
        private Action<Belsavel.CurrencyShop.ICurrencyShopItem> _postPurchaseSuccessAction = (obj) => {};
        private Action<Belsavel.CurrencyShop.ICurrencyShopItem> _postPurchaseCancelAction = (obj) => {};
        private Action<Belsavel.CurrencyShop.ICurrencyShopItem, string> _postPurchaseErrorAction = (obj, error) => {};
        
        #endregion

        #region Constructors and Initializers

        public MembershipPurchaseUIDelegate (Belsavel.CurrencyShop.ICurrencyShopItem shopItem, Belsavel.Membership.IMembershipPackage membershipPackage, Belsavel.UI.Dialog dialog,
                                             Action<Belsavel.CurrencyShop.ICurrencyShopItem> postPurchaseStartAction, 
                                             Action<Belsavel.CurrencyShop.ICurrencyShopItem> postPurchaseSuccessAction,
                                             Action<Belsavel.CurrencyShop.ICurrencyShopItem> postPurchaseCancelAction,
                                             Action<Belsavel.CurrencyShop.ICurrencyShopItem, string> postPurchaseErrorAction)
        {
            _shopItem = shopItem;
            _membershipPackage = membershipPackage;
            _membershipPackageManager = Belsavel.Membership.MembershipPackageManagerFactory.GetMembershipPackageManager();

            _dialog = dialog;
            
            // The constructor parameter postPurchaseStartAction fills _purchaseStartAction. It
            // runs before the purchase starts, not after it.
            _purchaseStartAction = postPurchaseStartAction;
            _postPurchaseSuccessAction = postPurchaseSuccessAction;
            _postPurchaseCancelAction = postPurchaseCancelAction;
            _postPurchaseErrorAction = postPurchaseErrorAction;
        }

        #endregion

        #region Data helpers

        public string MembershipTitle()
        {
            // Reads the title from the package's display-text info under a fixed key.
            return _membershipPackage.StringForDisplayTextInfoKey("membershipInfoDialogTitle");
        }

        public string RewardItemName()
        {
            return Belsavel.Game.UI.MembershipUIHelper.RewardItemName(_membershipPackage);
        }

        public string LargeRewardItemImageName()
        {
            return Belsavel.Game.UI.MembershipUIHelper.LargeRewardImageName(_membershipPackage);
        }

        public string SmallRewardImageName()
        {
            return Belsavel.Game.UI.MembershipUIHelper.SmallRewardImageName(_membershipPackage);
        }

        public string RewardItemImageName()
        {
            return Belsavel.Game.UI.MembershipUIHelper.RewardItemImageName(_membershipPackage);
        }

        public int RecurringRewardCount()
        {
            return Belsavel.Game.UI.MembershipUIHelper.RecurringRewardCount(_membershipPackage);
        }

        public int InitialRewardCount()
        {
            return Belsavel.Game.UI.MembershipUIHelper.InitialRewardCount(_membershipPackage);
        }

        public string FictionalSavingText()
        {
            return Belsavel.Game.UI.MembershipUIHelper.FictionalSavingText(_membershipPackage);
        }

        public string DurationText()
        {
            return Belsavel.Game.UI.MembershipUIHelper.DurationText(_membershipPackage);
        }

        public string IntervalBannerText()
        {
            return Belsavel.Game.UI.MembershipUIHelper.IntervalBannerText(_membershipPackage);
        }

        public string PurchaseButtonText()
        {
            return Belsavel.Game.UI.MembershipUIHelper.PurchaseButtonText(_membershipPackage, _shopItem);
        }

        public string DetailedInfoText()
        {
            return Belsavel.Game.UI.MembershipUIHelper.DetailedInfoText(_membershipPackage);
        }

        public string InitalRewardCountText()
        {
            // For example, an initial reward count of 3 gives "x3".
            return String.Format("x{0}", InitialRewardCount());
        }

        public string RecurringRewardCountNameText()
        {
            // Combines the recurring reward count with the name of the initial reward item. For
            // example, a count of 5 gives "x5 " followed by that name.
            return String.Format("x{0} {1}", RecurringRewardCount(), RewardItemName());
        }

        #endregion

        #region Button Presses

        public void OnPurchaseButtonPressed()
        {
            if(_purchaseStartAction != null)
                _purchaseStartAction(_shopItem);

            // The processing view stays up until one of the three purchase callbacks dismisses it.
            // Each callback therefore calls ProcessingViewController.Dismiss before anything else.
            Belsavel.UI.ProcessingViewController.Present(new Belsavel.UI.ProcessingViewController("VIPAppStoreDialog"), Belsavel.UI.ViewPresentation.Immediate);
            // The store calls back exactly one of the three delegates below, in the order success,
            // error, cancel.
            _shopItem.Purchase(PurchaseSuccessCallback, PurchaseErrorCallback, CancelPurchaseCallback);
        }

        /// <summary>
        /// Closing the dialog reports a cancel to the caller, just as a cancel from the store does.
        /// No processing view is involved here, so nothing is dismissed.
        /// </summary>
        public void OnCloseBottonPressed()
        {
            if(_postPurchaseCancelAction != null)
                _postPurchaseCancelAction(_shopItem);
        }

        public void ShowInfoDialog()
        {
            // Shows the title and detailed info text in a separate pop-up without closing the
            // purchase dialog.
            Belsavel.UI.MessageViewController mvc = new Belsavel.UI.MessageViewController(MembershipTitle(), this.DetailedInfoText(), "VIPInfoPopUpDialog", null, null, null, null);
            Belsavel.UI.MessageViewController.Present(mvc, Belsavel.UI.ViewPresentation.Immediate);
        }

        #endregion

        #region Purchase callbacks

        private void PurchaseSuccessCallback(string successMsg)
        {
            Belsavel.UI.ProcessingViewController.Dismiss();
            if(_dialog != null)
                _dialog.Hide();
            // The caller's success action is deferred until the success view runs its completion
            // callback, so it fires after that view is closed.
            MembershipPurchaseSuccessViewController successVC = new MembershipPurchaseSuccessViewController(_membershipPackage, () => {
                if(_postPurchaseSuccessAction != null)
                    _postPurchaseSuccessAction(_shopItem);
            });
            MembershipPurchaseSuccessViewController.Present(successVC, Belsavel.UI.ViewPresentation.Immediate);
        }

        /// <summary>
        /// The store's error message is not shown to the player. A generic localized failure header
        /// and body are shown instead, and errorMsg is only passed on to the caller's error action
        /// when the message is closed.
        /// </summary>
        private void PurchaseErrorCallback(string errorMsg)
        {
            Belsavel.UI.ProcessingViewController.Dismiss();
            if(_dialog != null)
                _dialog.Hide();
            Action onClose = () => {
                if(_postPurchaseErrorAction != null)
                    _postPurchaseErrorAction(_shopItem, errorMsg);
            };
            Belsavel.UI.MessageViewController mvc = new Belsavel.UI.MessageViewController(Belsavel.Core.AppStrings.Instance.StringForKey("DIALOG:HEADER_FAILURE"), Belsavel.Core.AppStrings.Instance.StringForKey("CURRENCY_PURCHASED:FAILED"), "MessageDialog", null, null, onClose, null, false);
            Belsavel.UI.MessageViewController.Present(mvc, Belsavel.UI.ViewPresentation.Immediate);
        }

        private void CancelPurchaseCallback()
        {
            Belsavel.UI.ProcessingViewController.Dismiss();
            if(_dialog != null)
                _dialog.Hide();
            // Unlike success and error, a cancel shows no follow-up view, so the caller's cancel
            // action runs straight away.
            if(_postPurchaseCancelAction != null)
                _postPurchaseCancelAction(_shopItem);
        }

        #endregion
    }
}
