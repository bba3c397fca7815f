/*
 * Shows the pack-purchased dialog through the presentation manager; PushUnique queues at most one
 * entry for this type. ShowView pauses the main canvas behind a snapshot, creates the dialog and
 * passes this controller to the dialog's configurable view so it can list Content. Confirm hides
 * the dialog. Dismissal unsubscribes, removes ShowView from the queue and runs the post action. If
 * the dialog fails to load, the snapshot is resumed and the post action runs at once, so the post
 * action also runs on that path.
 */
using System;
using System.Collections.Generic;
using Belsavel.BundlePacks;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;
using UnityEngine;

namespace Belsavel.Game.UI
{
    /// <summary>
    /// Dialog thanking the player for a bundle pack; it lists what the pack held. The action given
    /// at construction runs once the dialog has closed.
    /// </summary>
    public class BundlePackPurchasedViewController : IViewEventSubscriber, IViewDismissSubscriber
    {
        private const string kDialogPrefabName = "BundlePackPurchasedDialog";

        private readonly Action _postAction;
        private Dialog _dialog;

        public List<BundlePackContentMessage> Content { get; private set; }

        public BundlePackPurchasedViewController(List<BundlePackContentMessage> content, Action postAction)
        {
            // A null content list becomes an empty list and a null action becomes an empty
            // delegate, so later code calls both without null checks.
            Content = content ?? new List<BundlePackContentMessage>();
            _postAction = postAction ?? delegate {};
        }

        public static void Present(BundlePackPurchasedViewController controller, ViewPresentation type)
        {
            ViewPresentationManager.Instance.PushUnique<BundlePackPurchasedViewController>(controller.ShowView, type);
        }

        private void ShowView()
        {
            MainCanvasSnapshotter.PauseAndDisplay();
            ViewManagerRegistry.MainViewManager.Create<Dialog>(kDialogPrefabName, delegate(Dialog dialog)
            {
                // On a failed load, the pause from PauseAndDisplay is undone here, because no
                // dialog exists whose snapshot removal could undo it.
                if (dialog == null)
                {
                    MainCanvasSnapshotter.ResumeAndHide();
                    _postAction();
                    return;
                }
                _dialog = dialog;
                var view = dialog.GetComponent<IConfigurable<BundlePackPurchasedViewController>>();
                if (view != null)
                {
                    view.Configure(this);
                }
                dialog.SubscribeToViewEvents(this);
                dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                dialog.Show();
            });
        }

        public void OnConfirmButtonPressed()
        {
            // _dialog stays null until the dialog has loaded, so a press before then does nothing.
            if (_dialog != null)
            {
                _dialog.Hide();
            }
        }

        public void OnViewDismiss(GameObject view)
        {
            // This runs only for the dialog that ShowView subscribed to, so _dialog is set by the
            // time it is reached.
            _dialog.UnsubscribeToViewEvents(this);
            if (ViewPresentationManager.Instance != null)
            {
                ViewPresentationManager.Instance.Remove(ShowView);
            }
            _postAction();
        }
    }
}
