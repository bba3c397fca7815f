/*
 * Shows the membership message-of-the-day dialog once an asynchronous store product lookup finds a
 * purchasable membership for the current time. Present saves the found package and shop item in
 * fields and pushes ShowView onto the presentation queue. ShowView raises the shared
 * OnMembershipMOTDViewShown event, builds the dialog with a MembershipPurchaseUIDelegate wired to
 * this controller's purchase handlers, records a page view and opens the "IAP" user flow. The
 * handlers record each purchase stage, close the user flow and hide the dialog. OnViewDismiss
 * removes the queued ShowView and unsubscribes.
 */
using Belsavel.Core;
using Belsavel.CurrencyShop;
using Belsavel.DisplayNotice;
using Belsavel.Membership;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;
using UnityEngine;

namespace Belsavel.Game.UI
{
    using JalneLio = Belsavel.JalneLio;
    public class MembershipMOTDViewController : INoticeViewController, IViewEventSubscriber, IViewDismissSubscriber
    {
        private Dialog              _dialog;
        private IMembershipPackage  _membershipPackage;
        private ICurrencyShopItem   _shopItem;
        private IMembershipPackageManager _membershipPackageManager;
        private string _dialogPrefabName        = "VIPMOTDDialog";

        /// <summary>
        /// Static, so one event is shared by all instances; it is raised on each ShowView, before
        /// the dialog is created.
        /// </summary>
        public static S8Event OnMembershipMOTDViewShown = new S8Event();

        private MembershipMOTDView          _motdView;
        private MembershipPurchaseUIDelegate _purchaseDelegate;

        public MembershipMOTDViewController()
        {
            _membershipPackageManager   = MembershipPackageManagerFactory.GetMembershipPackageManager ();
        }

        public void Present(ViewPresentation type)
        {
            // If the lookup fails, the empty error callback leaves the dialog unqueued and reports
            // nothing.
            StoreProductManager.Instance.RequestStoreProductList(
                (IStoreProduct[] productList) =>
                {
                    // The out arguments assign the fields even when the call returns false, as C#
                    // requires; ShowView reads them later.
                    if( MembershipUIHelper.TryGetPurchasableMembership(
                            productList,
                            Core.TimeUtils.Now,
                            out _membershipPackage,
                            out _shopItem) )
                    {
                        // Uses Push rather than the PushUnique call made by the expire controller.
                        ViewPresentationManager.Instance.Push( ShowView, type );
                    }
                },
                () =>
                {
                    // Don't do anything if error
                },
                usePurchasePlatformCurrencyOnlyFilter : false);
                 
        }

        /// <summary>
        /// Ignores the message and only fetches the package manager again.
        /// </summary>
        public void SetNoticeMessage( INoticeMessage noticeMessage )
        {
            _membershipPackageManager   = MembershipPackageManagerFactory.GetMembershipPackageManager ();
        }

        private void ShowView()
        {
            
            OnMembershipMOTDViewShown.Invoke();
            MainCanvasSnapshotter.PauseAndDisplay();
            // _dialog and _motdView are set only in this creation callback, so the purchase
            // handlers check _dialog for null.
            ViewManagerRegistry.MainViewManager.Create<Dialog>( _dialogPrefabName, delegate(Dialog dialog) 
            {
                _dialog             = dialog;
                _motdView           = dialog.gameObject.GetComponent<MembershipMOTDView>();

                // The handlers passed here are this controller's own, so each purchase stage from
                // the view returns here.
                _purchaseDelegate   = new MembershipPurchaseUIDelegate(
                    shopItem                : _shopItem, 
                    membershipPackage       : _membershipPackage, 
                    dialog                  : _dialog,
                    postPurchaseStartAction : OnPurchaseStart,
                    postPurchaseSuccessAction: OnPurchaseSuccess, 
                    postPurchaseCancelAction: OnPurchaseCanceled,
                    postPurchaseErrorAction : OnPurchaseError);
                
                _motdView.Configure( _purchaseDelegate );

                _dialog.SubscribeToViewEvents( this );   
                _dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                _dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                _dialog.Show();
                
                JalneLio.JalneLioIAPTracker.TrackPageView("MembershipMOTDView", 
                    "MembershipMOTD",
                    null,
                    null
                    );

                // Opens the "IAP" user flow, which the outcome handlers close with EndUserflow,
                // FailUserflow or CancelUserflow.
                Core.CrashReporterController.Instance.BeginUserflow (
                    "IAP", 
                    0
                    );
            });
        }

        /// <summary>
        /// Removes the queue entry, skipping this when no presentation manager instance exists,
        /// before unsubscribing. _dialog is read without a null check.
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
        /// The start is recorded with a null success flag and package type, while the outcome
        /// handlers use "ResponseReceived".
        /// </summary>
        private void OnPurchaseStart( ICurrencyShopItem shopItem )
        {
            JalneLio.JalneLioIAPTracker.TrackFavorPurchase(
                viewId : "MembershipMOTDView", 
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
        /// Unlike the expire controller, a successful purchase also hides this dialog.
        /// </summary>
        private void OnPurchaseSuccess( ICurrencyShopItem shopItem )
        {

            JalneLio.JalneLioIAPTracker.TrackFavorPurchase(
                viewId : "MembershipMOTDView", 
                productId : shopItem.ProductId, 
                offerId : null, 
                purchaseAmount : shopItem.Price, 
                platformResult : null, 
                purchaseSuccessful : true, 
                tries : 0, 
                packageType : "ResponseReceived", 
                failureReason : null);

            Core.CrashReporterController.Instance.EndUserflow ("IAP");
            
            if( _dialog != null )
            {
                _dialog.Hide();
            }
        }

        private void OnPurchaseError( ICurrencyShopItem shopItem, string errorMsg )
        {
            // The error message becomes the tracked failure reason.
            string pcallstr = errorMsg;
 
            JalneLio.JalneLioIAPTracker.TrackFavorPurchase(
                viewId : "MembershipMOTDView", 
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
        /// Cancellation uses the fixed reason "UserCancelled" and cancels the user flow rather than
        /// failing it.
        /// </summary>
        private void OnPurchaseCanceled( ICurrencyShopItem shopItem )
        {
            JalneLio.JalneLioIAPTracker.TrackFavorPurchase(
                viewId : "MembershipMOTDView", 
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
