/*
 * Supplies the FAQ table's rows and manages the FAQ dialog. ShowView snapshots the canvas, creates
 * the dialog, and pauses the game if one is active. It then configures the view with this
 * controller, scrolls the table to the top and listens for the event ending. The FAQ list stays
 * empty until the view's Start calls LoadFAQData. OnViewDismiss unpauses, removes the listener,
 * unsubscribes, and drops ShowView from the presentation queue.
 */
namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
    using UnityEngine;
    using Belsavel.Core;
    using Belsavel.UI;
    using Belsavel.LimitedTimeEvents.GlobalEvents;
    using Belsavel.Game.UI;
    using Belsavel.LimitedTimeEvents;
    using Belsavel.UI.Snapshotter;
    using Belsavel.Core.Protobuf;

	public class GlobalEventInfoViewController : ITableViewDataSource, IViewEventSubscriber, IViewDismissSubscriber
	{
		/// <summary>
		/// Every cell gets the same fixed size of 480 by 250, whatever its index.
		/// </summary>
		private static Vector2 _cellSize = new Vector2 (480, 250);
		private Dialog _dialog;
		private GlobalEventInfoView _infoView;
		private DisplayInfoHelpListMessage _infoList;
        private string _dialogPrefabName = "GlobalEventFAQ";

		int ITableViewDataSource.GetNumberOfCellsForTableView (TableViewBase tableView)
		{
			// Stays zero until LoadFAQData finds an active special world event, so the table shows
			// no rows before then.
			if (_infoList != null)
			{
			    return _infoList.values.Length;
			}
	
			return 0;
		}

		UnityEngine.Vector2 ITableViewDataSource.GetSizeForCellInTableView (TableViewBase tableView, int index)
		{
			return _cellSize;
		}

		GameObject ITableViewDataSource.GetCellForIndexInTableView (TableViewBase tableView, int index)
		{
			string rowName = "GlobalEventInfoRow";

			// A reused cell is filled at once. A new cell is an empty RectTransform object that
			// the row prefab is loaded into, and the row is set up only in the load callback. The
			// cell may therefore be returned before its content exists.
			GameObject cell = tableView.GetReusableCell (rowName);

			if (cell == null) 
			{
				cell = new GameObject(rowName, new System.Type[] { typeof(RectTransform) });

				string globalEventInfoDialogRow = "GlobalEventFAQRow";

				AppPrefabLoader.InstantiateOnObject (cell, globalEventInfoDialogRow, delegate(GameObject loadedObject) 
				{
					// The index is captured by the closure, so the row set up later is the one
					// requested in this call.
					SetupRow(loadedObject, index);	
				});
			}
			else 
			{
				SetupRow (cell, index);	
			}

			return cell;
		}

		public static void Present(GlobalEventInfoViewController controller, ViewPresentation type)
		{
			// View will be pushed into queue to keep from displaying over other views
			ViewPresentationManager.Instance.PushUnique<GlobalEventInfoViewController>(controller.ShowView, type);
		}

		private void ShowView()
		{
			// The snapshot is taken before the dialog is created.
			MainCanvasSnapshotter.PauseAndDisplay ();

            ViewManagerRegistry.MainViewManager.Create<Dialog>(_dialogPrefabName, delegate(Dialog dialog)
                                                                 {
                                                                     _dialog = dialog;

                                                                     // The game is paused only when one is active.
                                                                     // OnViewDismiss makes the same check before
                                                                     // unpausing.
                                                                     if (ApplicationController.Instance.IsGameActive())
                                                                     {
                                                                         AppGameController.Instance.SetPaused(true);
                                                                     }

                                                                     _infoView = dialog.gameObject.GetComponent<GlobalEventInfoView>();
                                                                     _infoView.Configure(this);
                                                                     // Takes the first VerticalTableView, including
                                                                     // inactive ones, and scrolls it to the top so the
                                                                     // dialog always opens at the first question.
                                                                     dialog.GetComponentsInChildren<VerticalTableView>(true)[0].ScrollY = 0;
                                                                     dialog.SubscribeToViewEvents(this);

                                                                     dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                                                                     dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                                                                     _dialog.Show();
                                                                     // The listener is added only after the dialog
                                                                     // exists, because the handler calls _dialog.Hide.
                                                                     AddListeners();
                                                                 });
		}

		private void AddListeners()
		{
			AppLimitedTimeEventManager.OnLimitedTimeEventEnded += HandleLimitedTimeEventEnded;
		}

		private void RemoveListeners()
		{
			AppLimitedTimeEventManager.OnLimitedTimeEventEnded -= HandleLimitedTimeEventEnded;
		}

		private void HandleLimitedTimeEventEnded(int eventId)
		{
			// When the event ends, the dialog is hidden, and its dismissal then runs OnViewDismiss
			// for cleanup.
			_dialog.Hide();
		}

		private void SetupRow (GameObject loadedObject, int index)
		{
			// Both guards return silently, leaving the row blank if the prefab failed to load or
			// has no item view.
			if (loadedObject == null)
			{
				return;
			}

			GlobalEventInfoItemView info = loadedObject.GetComponentInChildren<GlobalEventInfoItemView>(true);

			if (info == null)
			{
				return;
			}

            // Question and answer come from the "header" and "body" entries of each FAQ value.
            string question = _infoList.values[index].data.GetValueOrDefault("header");
            string answer = _infoList.values[index].data.GetValueOrDefault("body");

			info.Configure (new GlobalEventInfoRowConfig(){question = question, answer = answer});
		}

		public void LoadFAQData()
		{
			// This and FAQHeaderString each look up the active event again, rather than sharing a
			// cached one.
			SpecialWorldEvent globalEvent = LimitedTimeEventManagerLocator.GetManager().ActiveEventUserCanParticipateIn() as SpecialWorldEvent;
			if (globalEvent != null)
			{
				_infoList = globalEvent.EventFAQInfoListMessage;
			}
		}

		public string FAQHeaderString()
		{
			SpecialWorldEvent globalEvent = LimitedTimeEventManagerLocator.GetManager().ActiveEventUserCanParticipateIn() as SpecialWorldEvent;
			if (globalEvent != null)
			{
				return globalEvent.EventFAQTitle;
			}
			return string.Empty;
		}

		public void OnViewDismiss(GameObject view)
		{
			if (ApplicationController.Instance.IsGameActive())
			{
				AppGameController.Instance.SetPaused(false);
			}

			RemoveListeners ();

			_dialog.UnsubscribeToViewEvents(this);

			if (ViewPresentationManager.Instance != null)
			{
				ViewPresentationManager.Instance.Remove(ShowView);
			}
		}
	}
}
