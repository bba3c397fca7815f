using System;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;
using UnityEngine;

namespace Belsavel.Game
{
	/// <summary>
	/// A social dialog (prefabName) holding a table of rows (rowPrefabName, cellSize each), queued on
	/// the presentation manager; "CloseButton" closes it. Subclasses fill the rows and wire their buttons.
	/// </summary>
	public abstract class SocialTableDialogController : ITableViewDataSource, IViewDismissSubscriber
	{
		public string prefabName;
		public string rowPrefabName;
		public Vector2 cellSize;

		protected Dialog _dialog;
		protected TableViewBase _table;
		private readonly string _rowName;

		protected SocialTableDialogController(string rowName)
		{
			_rowName = rowName;
		}

		public static void Present(SocialTableDialogController controller, ViewPresentation type)
		{
			ViewPresentationManager.Instance.Push(controller.ShowView, type, 0f);
		}

		protected abstract int RowCount { get; }

		// Called with the created dialog before it is shown: load the rows and wire the buttons.
		protected abstract void Configure(Dialog dialog);

		// What to do with row index's prefab once it has loaded.
		protected abstract Action<GameObject> MakeRow(int index);

		protected virtual void ShowView()
		{
			MainCanvasSnapshotter.PauseAndDisplay();
			ViewManagerRegistry.MainViewManager.Create<Dialog>(prefabName, delegate(Dialog dialog)
			{
				_dialog = dialog;
				Configure(dialog);
				SocialDialogButtons.Wire(dialog.gameObject, "CloseButton", dialog.Hide);
				_table = dialog.GetComponentInChildren<VerticalTableView>(true);
				if (_table != null)
				{
					_table.DataSource = this;
				}
				dialog.SubscribeToViewEvents(this);
				dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
				dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
				dialog.Show();
			});
		}

		int ITableViewDataSource.GetNumberOfCellsForTableView(TableViewBase tableView)
		{
			return RowCount;
		}

		Vector2 ITableViewDataSource.GetSizeForCellInTableView(TableViewBase tableView, int index)
		{
			return cellSize;
		}

		GameObject ITableViewDataSource.GetCellForIndexInTableView(TableViewBase tableView, int index)
		{
			var cell = new GameObject(_rowName + index, typeof(RectTransform));
			PrefabLoader.InstantiateOnObject(cell, rowPrefabName, MakeRow(index));
			return cell;
		}

		public void OnViewDismiss(GameObject view)
		{
			_dialog.UnsubscribeToViewEvents(this);
			if (ViewPresentationManager.Instance != null)
			{
				ViewPresentationManager.Instance.Remove(ShowView);
			}
		}
	}
}
