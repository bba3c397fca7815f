/*
 * Presents an announcement notice. Present queues ShowView with the ViewPresentationManager, and
 * ShowView creates the dialog and configures its view. This controller acts as that view's data
 * source, supplying Text and BackgroundImageUrl from the message, and as its delegate. The view's
 * main button calls OnMainActionPressed, which runs the notice's action through QuestActionManager
 * when one is set and then hides the dialog. Dismissal removes the queued ShowView and drops the
 * message.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Belsavel.DisplayNotice.UI;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.QuestActions;

namespace Belsavel.DisplayNotice
{
    public class AnnouncementNoticeViewController : INoticeViewController, IAnnouncementNoticeDataSource, IAnnouncementNoticeDelegate, IViewEventSubscriber, IViewDismissSubscriber
    {
        AnnouncementNoticeMessage _notice;

        public string Text
        {
            get
            {
                return _notice.text;
            }
        }

        public string BackgroundImageUrl
        {
            get
            {
                return _notice.backgroundImageUrl;
            }
        }

        /// <summary>
        /// The dialog.
        /// </summary>
        Dialog _dialog;

        #region INoticeViewController
        public void SetNoticeMessage(INoticeMessage inputMessage)
        {
            _notice = inputMessage as AnnouncementNoticeMessage;
        }

        public void Present(ViewPresentation type)
        {
            Singleton<ViewPresentationManager>.Instance.Push(ShowView, type);
        }
        #endregion

        void ShowView()
        {
            // The message is nulled on dismissal or by a SetNoticeMessage of another type, so a
            // ShowView that runs after that shows nothing.
            if (_notice == null)
            {
                return;
            }

            Belsavel.UI.Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();

            ViewManagerRegistry.MainViewManager.Create<Dialog>("AnnouncementNoticeDialog", delegate (Dialog dialog)
            {
                if (dialog == null)
                {
                    // The snapshot paused above is resumed when the dialog could not be created,
                    // so the screen is not left paused.
                    Belsavel.UI.Snapshotter.MainCanvasSnapshotter.ResumeAndHide();
                    return;
                }

                _dialog = dialog;

                var viewScript = _dialog.GetComponent<Belsavel.DisplayNotice.UI.AnnouncementNoticeView>();
                viewScript.Configure(new Belsavel.DisplayNotice.UI.AnnouncementNoticeViewConfig() { viewDataSource = this, viewDelegate = this });

                _dialog.SubscribeToViewEvents(this);

                _dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                _dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                _dialog.Show();
            });

        }

        void Dismiss()
        {
            if (_dialog != null)
            {
                _dialog.Hide();
            }
        }

        #region IViewDismissSubscriber
        public void OnViewDismiss(GameObject view)
        {
            // The manager may already be gone during teardown, hence the null check.
            if (Singleton<ViewPresentationManager>.Instance != null)
            {
                Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
            }

            _notice = null;

            _dialog.UnsubscribeToViewEvents(this);
        }
        #endregion

        bool CanPerformAction()
        {
            // An action runs only when there is a message, its display notice and a non-empty
            // action string.
            return _notice != null && _notice.DisplayNotice != null && System.String.IsNullOrEmpty(_notice.displayNotice.action) == false;
        }

        #region IAnnouncementNoticeDelegate
        public void OnMainActionPressed()
        {
            // Without an action the button just closes the dialog.
            if (CanPerformAction() == false)
            {
                Dismiss();
                return;
            }

            // The action is performed before Dismiss, while _notice is still set.
            QuestActionManager.Instance.PerformAction(_notice.DisplayNotice.action);

            Dismiss();
        }
        #endregion
    }
}
