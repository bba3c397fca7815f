/*
 * Shows a dialog confirming a boost package purchase. A caller builds the controller with the
 * boost, the package bought and a close callback, then passes it to Present. Present does not show
 * anything at once; it queues ShowView with the presentation manager. When ShowView runs, it
 * pauses behind a canvas snapshot, then creates, configures and shows the dialog with a sound.
 * Dismissal removes the queued entry, drops the event subscription and calls the close callback.
 */
using Belsavel.Audio;
using Belsavel.Items;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Game.UI;
using Belsavel.UI.Snapshotter;
using UnityEngine;
using System;

namespace Belsavel.Game {

    public class BoostPurchasedViewController : IViewEventSubscriber, IViewDismissSubscriber {

        private const string kSFXName = "jingle_level_win_wip1.wav";
        private IBoost _boost;
        private Action _closedCallback;
        private Dialog _dialog;
        private BoostSalePackage _package;

        public BoostPurchasedViewController(IBoost boost, BoostSalePackage package, Action closedCallback) {
            _boost = boost;
            _closedCallback = closedCallback;
            _package = package;
        }

        /// <summary>
        /// Remove matches even though ShowView is a new delegate, because delegates to the same
        /// method on the same instance compare equal. The null check lets dismissal during teardown
        /// still reach the callback. That callback must not be null, since it is invoked directly.
        /// </summary>
        void IViewDismissSubscriber.OnViewDismiss(GameObject view) {
            if (ViewPresentationManager.Instance != null)
                ViewPresentationManager.Instance.Remove(ShowView);

            _dialog.UnsubscribeToViewEvents(this);

            _closedCallback();
        }

        public static void Present(BoostPurchasedViewController controller) {
            ViewPresentationManager.Instance.Push(controller.ShowView);
        }
        
        private void ShowView() {
            MainCanvasSnapshotter.PauseAndDisplay();
            // The dialog is created through a callback, so _dialog is only set once creation
            // finishes. Dismissal relies on it having been set.
            ViewManagerRegistry.MainViewManager.Create<Dialog>("BoostPurchasedDialog", (dialog) => {
                _dialog = dialog;
                dialog.GetComponent<BoostPurchasedView>().Configure(_boost, _package);
                dialog.AddComponentIfMissing<AndroidBackDefaultHideBehavior>();
                dialog.AddComponentIfMissing<SnapshotRemovalBehavior>();
                dialog.SubscribeToViewEvents(this);           
                dialog.Show();
                AudioController.Instance.PlaySFXNoOverlap(kSFXName, 10);
            });
        }

    }

}
