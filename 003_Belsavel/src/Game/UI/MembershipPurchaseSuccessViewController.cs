/*
 * Shows the purchase-success dialog for a membership package and supplies its content. Present
 * queues ShowView. ShowView creates the dialog, configures its MembershipPurchaseSuccessView with
 * this controller, which then calls back into the image and text methods, and subscribes for
 * dismissal. Confirm presses run the callback given to the constructor, and OnViewDismiss
 * unsubscribes and removes the queued entry.
 */
using Belsavel.Core;
using Belsavel.CurrencyShop;
using Belsavel.Membership;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;
using UnityEngine;
using System;

namespace Belsavel.Game.UI
{
    public class MembershipPurchaseSuccessViewController : IViewEventSubscriber, IViewDismissSubscriber
    {
        private Action              _confirmPositive;

        private Dialog              _dialog;
        private MembershipPurchaseSuccessView        _view;
        private IMembershipPackage  _membershipPackage;
        private IMembershipPackageManager    _membershipPackageManager;

        public MembershipPurchaseSuccessViewController(IMembershipPackage membershipPackage,
                                                      Action confirmPositiveCallback)
        {
            _membershipPackage          = membershipPackage;
            _membershipPackageManager   = MembershipPackageManagerFactory.GetMembershipPackageManager ();
            // A null callback becomes an empty delegate, so OnConfirmButtonPressed can invoke it
            // without a null check.
            _confirmPositive            = confirmPositiveCallback ?? delegate(){};
        }

        private static string kDialogPrefabName = "VIPGemRewardDialog";

        public static void Present( MembershipPurchaseSuccessViewController controller, ViewPresentation type )
        {
            ViewPresentationManager.Instance.PushUnique<MembershipPurchaseSuccessViewController>( controller.ShowView, type );
        }

        private void ShowView()
        {
            MainCanvasSnapshotter.PauseAndDisplay();
            ViewManagerRegistry.MainViewManager.Create<Dialog>( kDialogPrefabName, delegate(Dialog dialog) 
            {
                _dialog             = dialog;
                _view               = dialog.gameObject.GetComponent<MembershipPurchaseSuccessView>();
                _view.Configure( this );

                dialog.SubscribeToViewEvents( this );   
                dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                _dialog.Show();
            });
        }

        /// <summary>
        /// Reads _dialog without a null check; ShowView sets it before the subscription that leads
        /// here.
        /// </summary>
        public void OnViewDismiss(GameObject view)
        {
            _dialog.UnsubscribeToViewEvents( this );
            
            if( ViewPresentationManager.Instance != null )
            {
                ViewPresentationManager.Instance.Remove( ShowView );
            }
        }

        public string LargeRewardImageName()
        {
            return MembershipUIHelper.LargeRewardImageName( _membershipPackage );
        }

        public string SmallRewardImageName()
        {
            return MembershipUIHelper.SmallRewardImageName( _membershipPackage );
        }

        public string InitialRewardText()
        {
            // The initial reward count is passed as the single format argument of the localized
            // string for this key.
            return AppStrings.Instance.StringForKey("MEMBERSHIP:PURCHASE_SUCCESS:INITIAL_REWARD", new object[] { MembershipUIHelper.InitialRewardCount( _membershipPackage ) });
        }

        public string RecurringReminderText()
        {
            // Joins count and item name with a space, so a count of 3 and a name X give "3 X",
            // which then becomes the one argument of the package's own display text.
            string resources = string.Format("{0} {1}", MembershipUIHelper.RecurringRewardCount( _membershipPackage ), MembershipUIHelper.RewardItemName( _membershipPackage ) );
            return _membershipPackage.StringForDisplayTextInfoKey("membershipPurchasedRecurringReminder", new object[]  { resources });
        }

        /// <summary>
        /// Only runs the callback; it does not hide the dialog itself.
        /// </summary>
        public void OnConfirmButtonPressed()
        {
            _confirmPositive();   
        }

    }
}
