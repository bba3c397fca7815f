/*
 * Supplies a membership shop card with its data and handles its two buttons. The constructor
 * resolves the membership package for the shop item's product id through the package manager, and
 * most queries then pass that package, plus a caller-given time where needed, to the manager or to
 * MembershipUIHelper. The info button opens an info view that reuses the purchase callbacks, while
 * the collect button shows a processing view and asks the manager to collect. On success or error
 * the response is logged, processing is dismissed and a message is shown whose OK button runs the
 * matching post-collect callback.
 */
using System;
using Belsavel.Core;
using Belsavel.CurrencyShop;
using Belsavel.Membership;
using Belsavel.UI;
using Belsavel.JalneLio;

namespace Belsavel.Game.UI
{
    public class MembershipCurrencyItemViewController
    {
        private ICurrencyShopItem _currencyShopItem;
        private IMembershipPackage _membershipPackage;
        private IMembershipPackageManager _membershipPackageManager;

        /// <summary>
        /// These empty defaults are replaced by whatever the constructor receives, including null;
        /// the collect callbacks below test for null before calling theirs.
        /// </summary>
        private Action<ICurrencyShopItem> _purchaseStartAction = (ICurrencyShopItem a) => { };
        private Action<ICurrencyShopItem> _postPurchaseSuccessAction = (ICurrencyShopItem a) => { };
        private Action<ICurrencyShopItem> _postPurchaseCancelAction = (ICurrencyShopItem a) => { };
        private Action<ICurrencyShopItem, string> _postPurchaseErrorAction = (ICurrencyShopItem a, string b) => { };
        private Action<IMembershipPackage> _postCollectSuccessAction = (IMembershipPackage a) => { };
        private Action<IMembershipPackage, string> _postCollectErrorAction = (IMembershipPackage a, string b) => { };

        public MembershipCurrencyItemViewController(
            ICurrencyShopItem shopItem, 
            Action<ICurrencyShopItem> purchaseStartAction, 
            Action<ICurrencyShopItem> postPurchaseSuccessAction, 
            Action<ICurrencyShopItem> postPurchaseCancelAction, 
            Action<ICurrencyShopItem, string> postPurchaseErrorAction, 
            Action<IMembershipPackage> postCollectSuccessAction, 
            Action<IMembershipPackage, string> postCollectErrorAction)
        {
            _currencyShopItem = shopItem;
            _purchaseStartAction = purchaseStartAction;
            _postPurchaseSuccessAction = postPurchaseSuccessAction;
            _postPurchaseCancelAction = postPurchaseCancelAction;
            _postPurchaseErrorAction = postPurchaseErrorAction;
            _postCollectSuccessAction = postCollectSuccessAction;
            _postCollectErrorAction = postCollectErrorAction;

            _membershipPackageManager = MembershipPackageManagerFactory.GetMembershipPackageManager();
            // The package is resolved once here and stored; every later query and callback works
            // with this same package.
            _membershipPackage = _membershipPackageManager.MembershipPackageForProductId(shopItem.ProductId);  
        }

        public bool IsMembershipActive(long time) 
        {
            return _membershipPackageManager.IsMembershipPackageActive(_membershipPackage, time);
        }  

        public bool IsMembershipReadyToCollect(long time)
        {
            return _membershipPackageManager.IsMembershipReadyToCollect(_membershipPackage, time);
        }
        
        public string RewardItemImageName()
        {
            return MembershipUIHelper.RewardItemImageName(_membershipPackage);
        }

        public string RewardItemName()
        {
            return MembershipUIHelper.RewardItemName(_membershipPackage);
        }

        public string CardRewardItemImageName()
        {
            return MembershipUIHelper.SmallRewardImageName(_membershipPackage);
        }
        
        public int RecurringRewardCount() 
        {
            return MembershipUIHelper.RecurringRewardCount(_membershipPackage);
        }
        
        public int InitialRewardCount() 
        {
            return MembershipUIHelper.InitialRewardCount(_membershipPackage);
        }
        
        public string RecurringInvervalInfoText(long time)
        {
            // Passes the manager's current interval and total interval count as the two format
            // arguments of the localized text, e.g. 2 and 6 for the second of six intervals.
            int currentInterval = _membershipPackageManager.CurrentIntervalForMembershipPackage(_membershipPackage, time);
            int intervalCount = _membershipPackageManager.IntervalCountForMembershipPackage(_membershipPackage);

            return _membershipPackage.StringForDisplayTextInfoKey("membershipRecurringIntervalInfoText", currentInterval, intervalCount);
        }

        public string RecurringRewardTitle()
        {
            return _membershipPackage.StringForDisplayTextInfoKey("membershipRecurringRewardTitle");
        }

        /// <summary>
        /// Like the other time-taking queries, the answer depends on the time passed in, which the
        /// view reads once per refresh.
        /// </summary>
        public long CollectionTimeRemaining(long time) 
        {  
            return _membershipPackageManager.CollectionCooldownTimeRemaining(_membershipPackage, time);
        }
         
        public string PackageInfoText()
        {
            // Builds the initial reward label first, e.g. a count of 500 and an item name X give
            // "500 X", then passes it with the recurring count as the text key's arguments.
            string initialRewardName = string.Format("{0} {1}", InitialRewardCount(), RewardItemName());
            return _membershipPackage.StringForDisplayTextInfoKey("membershipPackageInfoText", initialRewardName, RecurringRewardCount());      

        }   
         
        public string DurationText()
        {         
            return MembershipUIHelper.DurationText(_membershipPackage);         
        }
         
        public string PriceText()
        {        
            return _currencyShopItem.PriceString;        
        }

        /// <summary>
        /// Only the purchase callbacks are handed on, so a purchase made from the info view reports
        /// through the same actions as this card.
        /// </summary>
        public void OnInfoButtonPressed() 
        {
            MembershipInfoViewController.Present(new MembershipInfoViewController(
                                                    _currencyShopItem, 
                                                    _membershipPackage, 
                                                    _purchaseStartAction, 
                                                    _postPurchaseSuccessAction, 
                                                    _postPurchaseCancelAction, 
                                                    _postPurchaseErrorAction),
                                                 ViewPresentation.Immediate);
        }  

        public void OnCollectButtonPressed()
        {
            // Logs the collect attempt before the request; each callback below logs a second entry
            // of type CollectionResponseReceived with the outcome.
            JalneLioIAPTracker.TrackFavorPurchase(
                "CurrencyShopView", 
                _currencyShopItem.ProductId, 
                null, 
                _currencyShopItem.Price,
                transactionType: "CollectMembership");
            
            // This processing view is dismissed only by the success or error callback.
            ProcessingViewController.Present(new ProcessingViewController(), ViewPresentation.Immediate);   
            // Collects against the current clock rather than a caller-given time, unlike the query
            // methods.
            _membershipPackageManager.CollectMembership(_membershipPackage, TimeUtils.Now, CollectionSuccessCallback, CollectionErrorCallback);
        }

        private void CollectionSuccessCallback()
        {
            JalneLioIAPTracker.TrackFavorPurchase(
                "CurrencyShopView", 
                _currencyShopItem.ProductId, 
                null, 
                _currencyShopItem.Price,                                             
                transactionSucceeded: true,
                transactionType: "CollectionResponseReceived");

            ProcessingViewController.Dismiss();
            // The success dialog's body is just the recurring reward count, e.g. "100", in the
            // GemsPurchasedDialog prefab; the post-collect success action runs only when the
            // player presses OK.
            MessageViewController messageViewController = new MessageViewController(
                headerString: null,
                bodyString: RecurringRewardCount().ToString(),
                assetPrefabName: "GemsPurchasedDialog",
                okAction: () =>
                {
                    if (_postCollectSuccessAction != null)
                        _postCollectSuccessAction(_membershipPackage);
                });

            MessageViewController.Present(messageViewController, ViewPresentation.Immediate);
        }

        private void CollectionErrorCallback(string errorMsg)
        {
            JalneLioIAPTracker.TrackFavorPurchase(
                "CurrencyShopView", 
                _currencyShopItem.ProductId,
                null,
                _currencyShopItem.Price,                 
                transactionSucceeded: false,
                transactionType: "CollectionResponseReceived",
                errorString: errorMsg);

            ProcessingViewController.Dismiss();           
            // Wrapped so the post-error action, with the manager's message, runs only after the
            // failure dialog's OK is pressed.
            Action postError = () => 
            {
                if (_postCollectErrorAction != null)                             
                    _postCollectErrorAction(_membershipPackage, errorMsg);
                
            };

            // The dialog shows fixed localized strings; the raw error message reaches only the
            // tracker and the post-error action.
            MessageViewController messageViewController = new MessageViewController(
                AppStrings.Instance.StringForKey("DIALOG:HEADER_FAILURE"), 
                AppStrings.Instance.StringForKey("MEMBERSHIP:COLLECT_ERROR:BODY"),
                "MessageDialog",
                okAction: postError);

            MessageViewController.Present(messageViewController, ViewPresentation.Immediate);
        }
    }
}
