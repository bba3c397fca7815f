/*
 * Presents a broadcasting status popup and acts as that popup's own configuration source. The
 * constructor stores the message, the auto-dismiss delay and an optional delegate. Present queues
 * ShowView, which creates the popup and passes this controller to the view's Configure, so the
 * view reads Message and DismissDelay from it. ShowView then subscribes and shows the popup. On
 * dismissal the delegate is told, the queued entry is removed and the subscription is dropped.
 */
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game {
    public class BroadcastingNotificationViewController :  IBroadcastingNotificationViewDelegate, IViewEventSubscriber, IViewDismissSubscriber
    {
	    private BroadcastingNotificationView _view;
        private IBroadcastingNotificationViewControllerDelegate _delegate;
        private string _message;
        private float  _dismissDelay;

        public BroadcastingNotificationViewController(string message, float dismissDelay, IBroadcastingNotificationViewControllerDelegate viewDelegate)
        {
            _message      = message;
            _delegate     = viewDelegate;
            _dismissDelay = dismissDelay;
        }

        public static void Present(BroadcastingNotificationViewController controller, ViewPresentation type) {
            ViewPresentationManager.Instance.Push(controller.ShowView, type);
        }

	    private void ShowView()
	    {
		    ViewManagerRegistry.MainViewManager.Create<Popup>("BroadcastingStatusView", (popup) => {
                _view = popup.GetComponent<BroadcastingNotificationView>();
			    // Configure runs before Show, so the label text and the auto-dismiss timer are in
			    // place when the popup appears.
			    _view.Configure(this);
			    popup.SubscribeToViewEvents(this);
                popup.Show();
		    });
	    }

        /// <summary>
        /// Only the first call after showing hides the popup. _view is cleared, so later calls are
        /// no-ops.
        /// </summary>
        public void Dismiss()
        {
            if (_view != null)
            {
                _view.GetComponent<Popup>().Hide();
                _view = null;
            }
        }

        public void OnViewDismiss(GameObject view)
        {
            if (_delegate != null) {
                _delegate.OnNotificationDismissed();
            }
            // This removal runs whether the popup closed through Dismiss or through its own delay
            // timer.
            ViewPresentationManager.Instance.Remove(ShowView);

            view.GetComponent<Popup>().UnsubscribeToViewEvents(this);
        }

        //IBroadcastingNotificationViewDelegate
        public string Message { get { return _message; } }
        public float  DismissDelay { get { return _dismissDelay; } }
    }

}
