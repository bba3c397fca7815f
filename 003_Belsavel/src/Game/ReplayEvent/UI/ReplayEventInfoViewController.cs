/*
 * Shows an FAQ dialog for either solo-prize tokens or the leaderboard, chosen by the
 * ReplayEventInfoType given at construction. Present queues ShowView, which creates the dialog,
 * pauses an active game and configures ReplayEventInfoView with this controller as its table data
 * source. The view's Start calls LoadFAQData to fill _infoList from the current replay event. The
 * table then asks here for the row count and cells, each filled from one item's "header" and
 * "body" entries. Dismissal unpauses the game, unsubscribes and leaves the presentation queue.
 */
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Puzzle;
using Belsavel.ReplayEvent;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;

namespace Belsavel.Game.ReplayEvent.UI
{
	public class ReplayEventInfoViewController : ITableViewDataSource, IViewEventSubscriber, IViewDismissSubscriber
	{
		private string _dialogPrefabName = "ContentReplayFAQ";
		private Dialog _dialog;
		private ReplayEventInfoView _infoView;
		private ReplayEventInfoType _infoType;
		private ReplayEventDisplayInfoHelpListMessage _infoList;

		public ReplayEventInfoViewController(ReplayEventInfoType infoType)
		{
			_infoType = infoType;
		}

		#region ITableViewDataSource Implementation
		/// <summary>
		/// Every row has the same fixed size of 480 × 190.
		/// </summary>
		private static Vector2 _cellSize = new Vector2(480, 190);

		int ITableViewDataSource.GetNumberOfCellsForTableView(TableViewBase tableView)
		{
			// Reports zero rows until LoadFAQData has filled the list, and for info types it does
			// not handle.
			if (_infoList != null)
			{
				return _infoList.values.Length;
			}
			else
			{
				return 0;
			}
		}

		Vector2 ITableViewDataSource.GetSizeForCellInTableView(TableViewBase tableView, int index)
		{
			return _cellSize;
		}

		GameObject ITableViewDataSource.GetCellForIndexInTableView(TableViewBase tableView, int index)
		{
			string rowGameObjectName = "ReplayEventInfoRow";

			// Cells are reused by name. A new cell is an empty RectTransform object that the row
			// prefab loads into asynchronously, so the cell may be returned before SetupRow has
			// run on it.
			GameObject cell = tableView.GetReusableCell(rowGameObjectName);

			if (cell == null)
			{
				cell = new GameObject(rowGameObjectName, typeof(RectTransform));

				string prefabName = "ContentReplayFAQRow";

				AppPrefabLoader.InstantiateOnObject(cell, prefabName, (GameObject loadedObject) =>
				                                    {
					SetupRow(loadedObject, index);
				});
			}
			else
			{
				SetupRow(cell, index);
			}

			return cell;
		}
		#endregion

		public static void Present(ReplayEventInfoViewController controller, ViewPresentation type)
		{
			// Queued with PushUnique, using the controller type as the type argument.
			global::Singleton<ViewPresentationManager>.Instance.PushUnique<ReplayEventInfoViewController>(controller.ShowView, type);
		}

		private void ShowView()
		{
			MainCanvasSnapshotter.PauseAndDisplay();

			ViewManagerRegistry.MainViewManager.Create<Dialog>(_dialogPrefabName, (Dialog dialog) =>
			{
				_dialog = dialog;

				if(global::Singleton<ApplicationController>.Instance.IsGameActive())
				{
					global::Singleton<AppGameController>.Instance.SetPaused(true);
				}

				_infoView = dialog.gameObject.GetComponent<ReplayEventInfoView>();
				_infoView.Configure(this);

				VerticalTableView[] tableViews = dialog.GetComponentsInChildren<VerticalTableView>(true);
				// Starts the first table in the dialog scrolled to the top.
				tableViews[0].ScrollY = 0.0f;

				dialog.SubscribeToViewEvents(this);
				dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
				dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
				_dialog.Show();
			});
		}

		private void SetupRow(GameObject loadedObject, int index)
		{
			// Rows are left unfilled when the prefab load yields nothing or the row component is
			// missing.
			if (loadedObject == null)
			{
				return;
			}

			ReplayEventInfoItemView rowController = loadedObject.GetComponentInChildren<ReplayEventInfoItemView>(true);
			if (rowController == null)
			{
				return;
			}

			// Missing "header" or "body" entries give the lookup's default value.
			string question = _infoList.values[index].data.GetValueOrDefault("header");
			string answer = _infoList.values[index].data.GetValueOrDefault("body");
			rowController.Configure(new ReplayEventInfoRowConfig() { question = question, answer = answer });
		}

		public void LoadFAQData()
		{
			if(_infoType == ReplayEventInfoType.SoloPrize)
			{
				_infoList = ReplayEventManager.Instance.GetCurrentReplayEvent().DisplayInfo.tokenInfo;
			}
			else if (_infoType == ReplayEventInfoType.Leaderboard)
			{
				_infoList = ReplayEventManager.Instance.GetCurrentReplayEvent().DisplayInfo.leaderboardInfo;
			}
		}

		public string FAQHeaderString()
		{
			// Each info type reads its own title key, and any other type gets an empty header.
			if(_infoType == ReplayEventInfoType.SoloPrize)
			{
				return ReplayEventManager.Instance.GetCurrentReplayEvent().DisplayInfo.displayStrings.data["tokenFAQTitle"];
			}
			else if (_infoType == ReplayEventInfoType.Leaderboard)
			{
				return ReplayEventManager.Instance.GetCurrentReplayEvent().DisplayInfo.displayStrings.data["leaderboardFAQTitle"];
			}
			else
			{
				return string.Empty;
			}
		}

		public void OnViewDismiss(GameObject view)
		{
			// Unpausing mirrors ShowView and is also limited to the case where a game is active.
			if(global::Singleton<ApplicationController>.Instance.IsGameActive())
			{
				global::Singleton<AppGameController>.Instance.SetPaused(false);
			}

			_dialog.UnsubscribeToViewEvents(this);

			if (global::Singleton<ViewPresentationManager>.Instance != null)
			{
				global::Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
			}
		}
	}
}
