/*
 * Shows a full-screen loading popup through the view presentation queue, runs a caller-supplied
 * coroutine on that popup, and hides the popup when the coroutine finishes. Present queues
 * ShowView; ShowView creates the "LoadingFullScreenDialog" popup, and ConfigureAndDisplay hands
 * the view this controller, subscribes to view events, adds the Android back behaviour, shows the
 * popup and starts the coroutine. The show-end and dismiss events call the optional callbacks, and
 * dismiss also takes ShowView off the presentation queue.
 */
using Belsavel.UI;
using UnityEngine;
using System.Collections;
using System;
using Belsavel.Core;



namespace Belsavel.Game
{
	public class LoadingFullScreenViewController : IViewEventSubscriber, IViewShowEndSubscriber, IViewDismissSubscriber
	{
		private Popup _popup;
		private Action _showCompletionAction;
	    private Action _hideCompletionAction;
		/// <summary>
		/// Started once, from ConfigureAndDisplay, as a nested coroutine of the popup.
		/// </summary>
		private IEnumerator _completionCoroutine;
        public string _imageName;

		public LoadingFullScreenViewController (IEnumerator loadingCompleteCoroutine, Action showCompletedAction = null, Action hideCompletionAction = null, string imageName = null)
		{
			_showCompletionAction = showCompletedAction;
		    _hideCompletionAction = hideCompletionAction;
			_completionCoroutine = loadingCompleteCoroutine;
		    _imageName = imageName;
		}

		public static void Present(LoadingFullScreenViewController controller)
		{
			// A delegate is built from ShowView on this controller, and OnViewDismiss removes an
			// equal delegate, since delegates with the same target and method compare equal.
			ViewPresentationManager.Instance.Push((System.Action)controller.ShowView, ViewPresentation.Immediate);
        }

        private void ShowView()
		{
			ViewManager viewManager = ViewManagerRegistry.MainViewManager;
			viewManager.Create<Popup>("LoadingFullScreenDialog", ConfigureAndDisplay);
		}

		private void ConfigureAndDisplay(Popup popup)
		{
			_popup = popup;
			
			LoadingFullScreenView view = _popup.gameObject.GetComponent<LoadingFullScreenView>();
			// Without a LoadingFullScreenView the popup is still shown and the coroutine still
			// runs.
			if (view != null)
			{
				view.Configure(this);
			}
			
			_popup.SubscribeToViewEvents(this);
			
			_popup.GetOrAddComponent<AndroidBackNoOpBehavior>();
			
			_popup.Show();
			
			// The coroutine runs on the popup's MonoBehaviour, so Unity stops it if the popup
			// object is destroyed or disabled.
			_popup.StartCoroutine(HideAfterCompletionCoroutine());
		}

	    public string GetImageName()
	    {
	        // An explicit image name takes priority over the AppConstants list.
	        if (!String.IsNullOrEmpty(_imageName))
	        {
                return _imageName;
            }

	        var images = AppConstants.Instance.LoadingScreenImages;

            if (images != null && images.Count > 0)
            {
                // The integer Random.Range excludes its maximum, so for 4 images the index is 0 to
                // 3.
                return images[UnityEngine.Random.Range(0, images.Count)];
            }

            // Null when there is no explicit name and the list is null or empty.
            return null;
	    }

		private IEnumerator HideAfterCompletionCoroutine()
		{
			// Waits for the caller's coroutine to finish before hiding the popup.
			yield return _popup.StartCoroutine(_completionCoroutine);
			_popup.Hide();
		}

		public void OnViewDismiss(GameObject view)
		{
			_popup.UnsubscribeToViewEvents(this);
			if (ViewPresentationManager.Instance != null)
			{
				ViewPresentationManager.Instance.Remove((System.Action)ShowView);
			}

		    if (_hideCompletionAction != null)
		    {
		        // Runs after the queue entry is removed, so the callback can queue another view.
		        _hideCompletionAction();
            }
        }

		public void OnViewShowEnd(GameObject view)
		{
			if (_showCompletionAction != null)
			{
				_showCompletionAction();
			}
		}
	}
}
