/*
 * Presents "NarrativeDialog" through the presentation queue for the message stored in
 * narrativeMessage, and raises the static OnNarrativeDialogClosed event once the dialog is
 * dismissed. ShowView pauses a canvas snapshot, configures NarrativeView with this controller,
 * subscribes to view events and shows the dialog; dismiss takes ShowView off the queue and
 * unsubscribes.
 */
using Belsavel.UI;
using UnityEngine;
using Belsavel.Game.UI;
using Belsavel.Core;

namespace Belsavel.Game
{
	public class NarrativeViewController : IViewEventSubscriber, IViewShowEndSubscriber, IViewHideBeginSubscriber, IViewDismissSubscriber
	{
		public delegate void NarrativeDelegate();
		/// <summary>
		/// Starts with an empty handler, so raising it with no subscribers does not throw.
		/// </summary>
		public static event NarrativeDelegate OnNarrativeDialogClosed = delegate { };

		private Dialog _dialog;
		/// <summary>
		/// Must be set before ShowView runs, since NarrativeView.Configure reads every field from
		/// it.
		/// </summary>
		public MetaNarrativeMessage narrativeMessage;

		public static void Present(NarrativeViewController controller, ViewPresentation type)
		{
			ViewPresentationManager.Instance.Push((System.Action)controller.ShowView, type);
		}
		
		private void ShowView()
		{
            Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();

			ViewManager viewManager = ViewManagerRegistry.MainViewManager;
			viewManager.Create<Dialog>("NarrativeDialog", delegate(Dialog dialog) 
 			{
				_dialog = dialog;
				var narrativeView = _dialog.gameObject.GetComponent<NarrativeView>();
				narrativeView.Configure(this);

				_dialog.SubscribeToViewEvents(this);

				dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
				AddListeners();
				_dialog.Show();
			});
		}

		private void AddListeners()
		{
		}

		private void RemoveListeners()
		{
		}


		public void OnViewDismiss(GameObject view)
		{
			if(ViewPresentationManager.Instance != null)
			{
				ViewPresentationManager.Instance.Remove((System.Action)ShowView);
			}

			// The dialog comes from the dismissed view rather than the stored _dialog field.
			view.GetComponent<Dialog>().UnsubscribeToViewEvents(this);
			OnNarrativeDialogClosed();
		}

		public void OnViewShowEnd(GameObject view)
		{
		}
		public void OnViewHideBegin(GameObject view)
		{
			RemoveListeners();
		}
	}
}
