/*
 * Shows "MissingPackageDialog" through the presentation queue using PushUnique keyed on this type,
 * and logs show, reload and hide actions with timings. JumpToDownloadedWorld sends the map to a
 * downloaded world at or below the current one, then hides the dialog. Dismissal logs the time
 * shown, removes ShowView from the queue and unsubscribes.
 */
using UnityEngine;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;
using Belsavel.Core;
using Belsavel.Game.JalneLio;

namespace Belsavel.Game
{
	public class MissingPackageViewController : IViewEventSubscriber, IViewDismissSubscriber
	{
		public string packageName;

		public WorldMapController worldMapController;

		private Dialog _dialog;
		private float _viewShownTime;

		public static void Present(MissingPackageViewController controller, ViewPresentation presentationType)
		{
			ViewPresentationManager.Instance.PushUnique<MissingPackageViewController>(controller.ShowView, presentationType);
		}

		private void ShowView()
		{
			_viewShownTime = Time.time;
			// Logs absolute Time.time here; the later reload and hide entries log time elapsed
			// since this point.
			AppJalneLioMissingPackageTracker.TrackActionAndTime("show", _viewShownTime);
			
			MainCanvasSnapshotter.PauseAndDisplay();
			
			ViewManagerRegistry.MainViewManager.Create<Dialog>("MissingPackageDialog",
				dialog => {
					_dialog = dialog;

					_dialog.GetOrAddComponent<AndroidBackNoOpBehavior>();
					_dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
				
					MissingPackageView view = dialog.gameObject.GetComponent<MissingPackageView>();
					view.Configure(this);

					_dialog.Show();
					_dialog.SubscribeToViewEvents(this);
				}
			);
		}

		public void JumpToDownloadedWorld()
		{
			float timeOnMap = Time.time - _viewShownTime;
			AppJalneLioMissingPackageTracker.TrackActionAndTime("reload", timeOnMap);
			
			int goToWorldId = worldMapController.CurrentWorldId;
			// Steps down until a world is downloaded, stopping at 1 regardless; e.g. current world
			// 7 with only worlds 1–5 downloaded lands on 5.
			for (; !Worlds.Instance.IsWorldDownloaded(goToWorldId) && goToWorldId > 1; --goToWorldId)
			{
			}
			
			worldMapController.GoToWorld(goToWorldId);
			
			_dialog.Hide();
		}

		#region IViewDismissSubscriber
		public void OnViewDismiss(GameObject view)
		{
			float timeOnMap = Time.time - _viewShownTime;
			AppJalneLioMissingPackageTracker.TrackActionAndTime("hide", timeOnMap);
			
			if (ViewPresentationManager.Instance != null)
			{
				// Guarded because the presentation manager instance may be null at this point.
				ViewPresentationManager.Instance.Remove(ShowView);
			}
			
			_dialog.UnsubscribeToViewEvents(this);
		}

		#endregion IViewDismissSubscriber
	}
}
