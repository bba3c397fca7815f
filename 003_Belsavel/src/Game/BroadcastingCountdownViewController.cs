/*
 * Presents the broadcasting countdown popup through the presentation queue and reports when it
 * closes. Present pushes ShowView with a presentation type. ShowView creates the popup, keeps its
 * countdown view and subscribes for dismissal. The popup can close through Dismiss or by the view
 * hiding itself. Either way the delegate is told the countdown is complete, the queued entry is
 * removed and the subscription is dropped.
 */
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game {
    public class BroadcastingCountdownViewController : IViewEventSubscriber, IViewDismissSubscriber
    {
	    private BroadcastingCountdownView _view;
        private IBroadcastingCountdownViewControllerDelegate _delegate;

        public BroadcastingCountdownViewController(IBroadcastingCountdownViewControllerDelegate viewDelegate)
        {
            _delegate = viewDelegate;
        }

        public static void Present(BroadcastingCountdownViewController controller, ViewPresentation type) {
            ViewPresentationManager.Instance.Push(controller.ShowView, type);
        }

	    private void ShowView()
	    {
		    ViewManagerRegistry.MainViewManager.Create<Popup>("BroadcastingCountDownView", (popup) => {
                _view = popup.GetComponent<BroadcastingCountdownView>();
			    popup.SubscribeToViewEvents(this);
                popup.Show();
		    });
	    }

        /// <summary>
        /// Clearing _view means repeated calls, or calls before the popup exists, do nothing.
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
            // The delegate is optional; when it is null, the notification is skipped.
            if (_delegate != null) {
                _delegate.OnCountdownComplete();
            }
            ViewPresentationManager.Instance.Remove(ShowView);

            view.GetComponent<Popup>().UnsubscribeToViewEvents(this);
        }

    }

}
