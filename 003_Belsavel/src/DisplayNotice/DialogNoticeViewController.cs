/*
 * Base controller that queues a notice's dialog in the presentation manager and shows it when its
 * turn comes. SetNoticeMessage must run before the queued ShowView fires. ShowView pauses the main
 * canvas snapshotter, creates the subclass's prefab and lets Configure fill it. It then subscribes
 * for dismissal and shows the dialog. OnViewDismiss removes the queued callback and clears the
 * notice, so one controller holds one notice at a time.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;

namespace Belsavel.DisplayNotice
{
    /// <summary>
    /// Shows a notice's dialog when its turn comes in the presentation queue and lets go of the
    /// notice once the dialog is dismissed. Subclasses name the prefab and configure the dialog.
    /// </summary>
    public abstract class DialogNoticeViewController<TMessage> : INoticeViewController, IViewEventSubscriber, IViewDismissSubscriber
        where TMessage : class, INoticeMessage
    {
        protected TMessage _notice;
        protected Dialog _dialog;

        protected abstract string PrefabName { get; }

        protected abstract void Configure(Dialog dialog);

        // Whether the Android back button hides the dialog.
        protected virtual bool HidesOnBack
        {
            get { return true; }
        }

        public void SetNoticeMessage(INoticeMessage inputMessage)
        {
            // This is an `as` cast, so a message of another type leaves _notice null, and ShowView
            // then does nothing.
            _notice = inputMessage as TMessage;
        }

        public void Present(ViewPresentation type)
        {
            Singleton<ViewPresentationManager>.Instance.Push(ShowView, type);
        }

        void ShowView()
        {
            if (_notice == null)
            {
                return;
            }

            MainCanvasSnapshotter.PauseAndDisplay();
            ViewManagerRegistry.MainViewManager.Create<Dialog>(PrefabName, delegate (Dialog dialog)
            {
                if (dialog == null)
                {
                    // Creation failed, so this undoes the snapshot pause taken before the create
                    // call.
                    MainCanvasSnapshotter.ResumeAndHide();
                    return;
                }

                _dialog = dialog;
                Configure(_dialog);
                _dialog.SubscribeToViewEvents(this);
                if (HidesOnBack)
                {
                    _dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                }
                _dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                _dialog.Show();
            });
        }

        public void OnViewDismiss(GameObject view)
        {
            // The manager may already be gone when the view is dismissed, so it is checked before
            // Remove.
            if (Singleton<ViewPresentationManager>.Instance != null)
            {
                Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
            }
            _notice = null;
            _dialog.UnsubscribeToViewEvents(this);
        }
    }
}
