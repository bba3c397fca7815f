/*
 * Shows the membership info dialog for a shop item and package supplied by the caller. The
 * constructor keeps the item, the package and four purchase callbacks. Present queues ShowView,
 * which creates the dialog and passes everything unchanged into a MembershipPurchaseUIDelegate, so
 * purchase results reach the caller's callbacks and are not tracked here. OnViewDismiss
 * unsubscribes and removes the queued entry.
 */
using System;
using UnityEngine;
using Belsavel.Core;
using Belsavel.CurrencyShop;
using Belsavel.Membership;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;

namespace  Belsavel.Game.UI
{
    public class MembershipInfoViewController : IViewEventSubscriber, IViewDismissSubscriber
    {
        private Dialog              _dialog;
        private MembershipInfoView  _infoView;
        private MembershipPurchaseUIDelegate _purchaseDelegate;

        private IMembershipPackage  _membershipPackage;
        private ICurrencyShopItem   _shopItem;
        
        private Action<ICurrencyShopItem> _purchaseStartAction;
        private Action<ICurrencyShopItem> _purchaseSuccessAction;
        private Action<ICurrencyShopItem> _purchaseCancelAction;
        private Action<ICurrencyShopItem, string> _purchaseErrorAction;

        /// <summary>
        /// Arguments are stored as given with no null checks; a null callback reaches the delegate
        /// as null.
        /// </summary>
        public MembershipInfoViewController(ICurrencyShopItem shopItem,
                                            IMembershipPackage membershipPackage,
                                            Action<ICurrencyShopItem> purchaseStartAction,
                                            Action<ICurrencyShopItem> postPurchaseSuccessAction,
                                            Action<ICurrencyShopItem> postPurchaseCancelAction,
                                            Action<ICurrencyShopItem, string> postPurchaseErrorAction )
        {
            _shopItem               = shopItem;
            _membershipPackage      = membershipPackage;

            _purchaseStartAction    = purchaseStartAction;
            _purchaseSuccessAction  = postPurchaseSuccessAction;
            _purchaseCancelAction   = postPurchaseCancelAction;
            _purchaseErrorAction    = postPurchaseErrorAction;
        }

		private static string kDialogPrefabName = "VIPInfoDialog";

        /// <summary>
        /// Static entry point: the controller must be built first, and its ShowView is queued
        /// rather than run at once.
        /// </summary>
        public static void Present( MembershipInfoViewController controller, ViewPresentation type )
        {
            ViewPresentationManager.Instance.PushUnique<MembershipInfoViewController>( controller.ShowView, type );
        }

        private void ShowView()
        {
            MainCanvasSnapshotter.PauseAndDisplay();
            // _dialog and _infoView are set only inside this creation callback, so OnViewDismiss
            // relies on the dialog having been created.
            ViewManagerRegistry.MainViewManager.Create<Dialog>( kDialogPrefabName, delegate(Dialog dialog) 
            {
                _dialog             = dialog;

                // Unlike the expire and MOTD controllers, this controller records no page view and
                // no "IAP" user flow.
                _purchaseDelegate   = new MembershipPurchaseUIDelegate(
                    shopItem                 : _shopItem,
                    membershipPackage        : _membershipPackage, 
                    dialog                   : _dialog,
                    postPurchaseStartAction  : _purchaseStartAction,
                    postPurchaseSuccessAction: _purchaseSuccessAction, 
                    postPurchaseCancelAction : _purchaseCancelAction,
                    postPurchaseErrorAction  : _purchaseErrorAction);
                
                _infoView           = dialog.gameObject.GetComponent<MembershipInfoView>();
                _infoView.Configure( _purchaseDelegate );

                dialog.SubscribeToViewEvents( this );   
                dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                _dialog.Show();
            });
        }

        /// <summary>
        /// Unsubscribes before removing the queue entry; _dialog is assumed non-null because only
        /// the subscribed dialog calls this.
        /// </summary>
        public void OnViewDismiss(GameObject view)
        {
            _dialog.UnsubscribeToViewEvents( this );
            
            if( ViewPresentationManager.Instance != null )
            {
                ViewPresentationManager.Instance.Remove( ShowView );
            }
        }
    }
}
