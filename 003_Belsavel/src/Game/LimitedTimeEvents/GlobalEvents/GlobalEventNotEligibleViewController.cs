/*
 * Shows the dialog for a level that is not eligible for the current global event. The level id is
 * given at construction. ShowView logs the showing with the current bracket id, the goal type and
 * the level id, then snapshots the canvas and creates the dialog. PlayLevel hides the dialog and
 * opens the start dialog for the stored level.
 */
namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    using UnityEngine;
    using Belsavel.Core;
    using Belsavel.UI;
    using Belsavel.UI.Snapshotter;
    using Belsavel.LimitedTimeEvents.GlobalEvents;
    using Belsavel.Game.LimitedTimeEvents.GlobalEvents;

	public class GlobalEventNotEligibleViewController : IViewEventSubscriber, IViewDismissSubscriber
	{
		private Dialog _dialog;
		private GlobalEventNotEligibleView _view;
		private int _levelId;
        private string _dialogPrefabName = "GlobalEventNotEligibleLevelDialog";

		public GlobalEventNotEligibleViewController (int levelId) 
		{
			_levelId = levelId;
		}

		public static void Present(GlobalEventNotEligibleViewController controller, ViewPresentation type)
		{
			// View will be pushed into queue to keep from displaying over other views
			ViewPresentationManager.Instance.PushUnique<GlobalEventNotEligibleViewController>(controller.ShowView, type);
		}

		private void ShowView()
		{
			// The log happens each time ShowView runs, before the dialog is loaded, so it is
			// recorded even if the dialog is never displayed.
			int bracketId = ManagedSingleton<Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventManager>.Instance.GetCurrentGlobalEventBracketId();
			int eventType = AppLimitedTimeEventUtil.GlobalEventGoalTypeIdByEventId(ManagedSingleton<Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventManager>.Instance.GetCurrentGlobalEventId());
			GlobalEventTracker.LogGlobalEvent("GEIneligibleLevel", "GEIneligibleLevelDialog", "Click", bracketId, 0, eventType, _levelId, string.Empty);

            MainCanvasSnapshotter.PauseAndDisplay ();

            ViewManagerRegistry.MainViewManager.Create<Dialog>(_dialogPrefabName, delegate(Dialog dialog)
                                                                   {
                                                                       // The _dialog field is set only here, so PlayLevel
                                                                       // and OnViewDismiss depend on this callback having
                                                                       // run.
                                                                       _dialog = dialog;
                                                                       _view = dialog.gameObject.GetComponent<GlobalEventNotEligibleView>();

                                                                       _view.Configure(this);
                                                                       dialog.SubscribeToViewEvents(this);
                                                                        dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                                                                        dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                                                                       _dialog.Show();
                                                                   });
		}

		public void OnViewDismiss(GameObject view)
		{
			// Unsubscribes, then drops ShowView from the presentation queue if the manager still
			// exists.
			_dialog.UnsubscribeToViewEvents(this);

			if( ViewPresentationManager.Instance != null)
			{
				ViewPresentationManager.Instance.Remove(ShowView);
			}
		}

		public void PlayLevel()
		{
			// The dialog is hidden before the world map's level-start dialog is presented for the
			// same level.
			_dialog.Hide ();

			ApplicationController.Instance.WorldMapController.PresentLevelStartDialog (_levelId);
		}
	}
}
