/*
 * Shows a rate-this-game dialog for one notice message and handles its rate action and its
 * dismissal. SetNoticeMessage stores the message. Present queues ShowView, which creates the
 * dialog, configures its view with this controller and the message, subscribes for view events,
 * adds back-button and snapshot-removal behaviours and shows it. RateThisGame opens the message
 * URL and hides the dialog. OnViewDismiss removes the queued entry, clears the message and
 * unsubscribes.
 */
using System.Collections.Generic;
using UnityEngine;

using Belsavel.Core;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;
using Belsavel.DisplayNotice.UI;

namespace Belsavel.DisplayNotice
{
    public class RateThisGameNoticeViewController : INoticeViewController, IViewEventSubscriber, IViewDismissSubscriber
    {
        private Dialog              _dialog;
        private RateThisGameNoticeMessage _notice;

        #region INoticeViewController
        public RateThisGameNoticeViewController() : base() { }

        public void SetNoticeMessage(INoticeMessage inputMessage)
        {
            // The as cast leaves _notice null for any other message type, and both ShowView and
            // RateThisGame use it.
            _notice = inputMessage as RateThisGameNoticeMessage;
        }


        public void Present(ViewPresentation type)
        {
            // ShowView itself is the queue entry, so OnViewDismiss can remove the same delegate
            // later.
            Singleton<ViewPresentationManager>.Instance.Push(ShowView, type, 0f);
        }

        private void ShowView()
        {
            MainCanvasSnapshotter.PauseAndDisplay();

            ViewManagerRegistry.MainViewManager.Create<Dialog>("RateThisGameDialog", (Dialog dialog) => {
                _dialog = dialog;

                _dialog.gameObject.GetComponent<RateThisGameNoticeView>().Configure(new RateThisGameNoticeViewConfig() {
                    controller  = this,
                    message     = _notice,
                });
            
                _dialog.SubscribeToViewEvents(this);
                _dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                _dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                _dialog.Show();
            });
        }
        #endregion

        #region RateThisGameNoticeViewController
        public void RateThisGame()
        {
            // A null or empty URL opens nothing, but the dialog is still hidden.
            if (!string.IsNullOrEmpty(_notice.url))
            {
                Application.OpenURL(_notice.url);
            }
            
            _dialog.Hide();
        }
        #endregion
       

        #region IViewDismissSubscriber
        public void OnViewDismiss(GameObject view)
        {
            // Remove runs only while the manager instance still exists.
            if(Singleton<ViewPresentationManager>.Instance != null)
            {
                Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
            }
                
            _notice = null;
            view.GetComponent<Dialog>().UnsubscribeToViewEvents(this);
        }
        #endregion
    }
}
