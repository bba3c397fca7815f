/*
 * Shows the membership-expiring dialog, but only after an asynchronous store product lookup finds
 * a purchasable membership for the current time. Present saves the found package and shop item in
 * fields and queues ShowView. ShowView builds the dialog, gives its MembershipExpireView a
 * MembershipPurchaseUIDelegate wired to this controller's purchase handlers, records a page view
 * and opens the "IAP" user flow. The handlers record each purchase stage and end, fail or cancel
 * that flow. OnViewDismiss removes the queued ShowView and unsubscribes.
 */
using Belsavel.CurrencyShop;
using Belsavel.Membership;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;
using Belsavel.DisplayNotice;
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Game.UI
{
    using JalneLio = Belsavel.JalneLio;
    public class MembershipExpireViewController : INoticeViewController, IViewEventSubscriber, IViewDismissSubscriber
    {
        /// <summary>
        /// Set only inside the creation callback in ShowView, so it stays null until the dialog
        /// exists; the error and cancel handlers check for that.
        /// </summary>
        private Dialog              _dialog;
        private IMembershipPackage  _membershipPackage;
        private ICurrencyShopItem   _shopItem;
        private IMembershipPackageManager _membershipPackageManager;
        private string _dialogPrefabName = "VIPExpiringDialog";

        private MembershipExpireView        _expireView;
        private MembershipPurchaseUIDelegate _purchaseDelegate;

		public MembershipExpireViewController()
        {
            _membershipPackageManager   = MembershipPackageManagerFactory.GetMembershipPackageManager ();
        }

        public void Present(ViewPresentation type)
        {
            // If the lookup fails, the empty error callback means no dialog is queued and nothing
            // is reported.
            StoreProductManager.Instance.RequestStoreProductList(
                (IStoreProduct[] productList) =>
                {
                    // The out arguments write straight into the fields, and C# makes the callee
                    // assign them, so the fields change even when this returns false; ShowView
                    // reads them later.
                    if( MembershipUIHelper.TryGetPurchasableMembership(
                            productList,
                            Core.TimeUtils.Now,
                            out _membershipPackage,
                            out _shopItem) )
                    {
                        // ShowView runs later, when the presentation manager reaches this entry;
                        // OnViewDismiss removes the same method again.
                        ViewPresentationManager.Instance.PushUnique<MembershipExpireViewController>( ShowView, type );
                    }
                },
                () =>
                {
                    // Don't do anything if error
                },
                usePurchasePlatformCurrencyOnlyFilter : false);
                 
        }

        /// <summary>
        /// Ignores the message; it only fetches the package manager again, as the constructor does.
        /// </summary>
        public void SetNoticeMessage( INoticeMessage noticeMessage )
        {
            _membershipPackageManager   = MembershipPackageManagerFactory.GetMembershipPackageManager ();
        }

        public static void Present( MembershipExpireViewController controller, ViewPresentation type )
        {
            controller.Present( type );
        }

        private void ShowView()
        {
            MainCanvasSnapshotter.PauseAndDisplay();
            ViewManagerRegistry.MainViewManager.Create<Dialog>( _dialogPrefabName, delegate(Dialog dialog) 
            { 
                _dialog      = dialog;
                _expireView = dialog.gameObject.GetComponent<MembershipExpireView>();
                
                // Passing this controller's handlers routes every purchase stage started from the
                // view back here for tracking.
                _purchaseDelegate = new MembershipPurchaseUIDelegate(
                    shopItem                : _shopItem, 
                    membershipPackage       : _membershipPackage, 
                    dialog                  : _dialog,
                    postPurchaseStartAction : OnPurchaseStart,
                    postPurchaseSuccessAction: OnPurchaseSuccess, 
                    postPurchaseCancelAction: OnPurchaseCanceled,
                    postPurchaseErrorAction : OnPurchaseError);
                
                _expireView.Configure( _purchaseDelegate );

                _dialog.SubscribeToViewEvents( this );   
                _dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                _dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                _dialog.Show();
                
                JalneLio.JalneLioIAPTracker.TrackPageView("MembershipExipireView", 
                    "MembershipExipire",
                    null,
                    null
                    );

                // Opens the "IAP" user flow that the success, error and cancel handlers close with
                // End, Fail and Cancel.
                Core.CrashReporterController.Instance.BeginUserflow (
                    "IAP", 
                    0
                    );
            });
        }

        /// <summary>
        /// Removes the queued ShowView, skipping this when no presentation manager instance exists,
        /// then unsubscribes. _dialog is read without a null check, because only the subscribed
        /// dialog reports here.
        /// </summary>
        public void OnViewDismiss(GameObject view)
        {
            if( ViewPresentationManager.Instance != null )
            {
                ViewPresentationManager.Instance.Remove( ShowView );
            }

            _dialog.UnsubscribeToViewEvents( this );
        }

        /// <summary>
        /// Marks the start of a purchase: the success flag and package type stay null, while the
        /// outcome handlers pass "ResponseReceived".
        /// </summary>
        private void OnPurchaseStart( ICurrencyShopItem shopItem )
        {
            JalneLio.JalneLioIAPTracker.TrackFavorPurchase(
                viewId : "MembershipExipireView", 
                productId : shopItem.ProductId, 
                offerId : null, 
                purchaseAmount : shopItem.Price, 
                platformResult : null, 
                purchaseSuccessful : null, 
                tries : 0, 
                packageType : null, 
                failureReason : null);
        }

        /// <summary>
        /// Records success and ends the user flow; the dialog is not hidden here.
        /// </summary>
        private void OnPurchaseSuccess( ICurrencyShopItem shopItem )
        {
            JalneLio.JalneLioIAPTracker.TrackFavorPurchase(
                viewId : "MembershipExipireView", 
                productId : shopItem.ProductId, 
                offerId : null, 
                purchaseAmount : shopItem.Price, 
                platformResult : null, 
                purchaseSuccessful : true, 
                tries : 0, 
                packageType : "ResponseReceived", 
                failureReason : null);

            Core.CrashReporterController.Instance.EndUserflow ("IAP");
        }

        /// <summary>
        /// The error message becomes the tracked failure reason; the dialog is hidden only once
        /// creation has set _dialog.
        /// </summary>
        private void OnPurchaseError( ICurrencyShopItem shopItem, string errorMsg )
        {
            string pcallstr = errorMsg;

            JalneLio.JalneLioIAPTracker.TrackFavorPurchase(
                viewId : "MembershipExipireView", 
                productId : shopItem.ProductId, 
                offerId : null, 
                purchaseAmount : shopItem.Price, 
                platformResult : null, 
                purchaseSuccessful : false, 
                tries : 0, 
                packageType : "ResponseReceived", 
                failureReason : pcallstr);
            

            Core.CrashReporterController.Instance.FailUserflow ("IAP");

            if( _dialog != null )
            {
                _dialog.Hide();
            }
        }

        /// <summary>
        /// Like the error path, but with the fixed reason "UserCancelled" and a cancelled user
        /// flow.
        /// </summary>
        private void OnPurchaseCanceled( ICurrencyShopItem shopItem )
        {
            JalneLio.JalneLioIAPTracker.TrackFavorPurchase(
                viewId : "MembershipExipireView", 
                productId : shopItem.ProductId, 
                offerId : null, 
                purchaseAmount : shopItem.Price, 
                platformResult : null, 
                purchaseSuccessful : false, 
                tries : 0, 
                packageType : "ResponseReceived", 
                failureReason : "UserCancelled");
            Core.CrashReporterController.Instance.CancelUserflow ("IAP");

            if( _dialog != null )
            {
                _dialog.Hide();
            }
        }
    }
}
