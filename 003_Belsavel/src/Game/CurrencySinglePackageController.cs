/*
 * Shows one gem package in a dialog through the view presentation queue. Present pushes ShowView,
 * and once the dialog prefab is created the item view gets the package, an image and a close
 * action. The controller also subscribes to the dialog's events. On dismissal it unsubscribes and
 * takes ShowView off the presentation manager.
 */
using System;
using Belsavel.Core;
using Belsavel.CurrencyShop;
using Belsavel.Game.UI;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;
using UnityEngine;

namespace Belsavel.Game
{
	/// <summary>
	/// A dialog (prefabName) offering one gem package, e.g. the sale dialog: its CurrencyItemView
	/// buys the package; any outcome closes the dialog.
	/// </summary>
	public class CurrencySinglePackageController : IViewDismissSubscriber
	{
		public string prefabName = "SaleDialog";

		private readonly FavorPackage _package;
		private Dialog _dialog;

		public CurrencySinglePackageController(FavorPackage package)
		{
			_package = package;
		}

		public static void Present(CurrencySinglePackageController controller, ViewPresentation type)
		{
			ViewPresentationManager.Instance.Push(controller.ShowView, type, 0f);
		}

		private void ShowView()
		{
			MainCanvasSnapshotter.PauseAndDisplay();
			ViewManagerRegistry.MainViewManager.Create<Dialog>(prefabName, delegate(Dialog dialog)
			{
				_dialog = dialog;
				var itemView = dialog.GetComponentInChildren<CurrencyItemView>(true);
				if (itemView != null)
				{
					// One delegate serves success, cancel and error alike. It reads _dialog, which
					// is set just above, when the purchase flow ends.
					Action close = delegate { _dialog.Hide(); };
					itemView.Configure(new CurrencyItemViewController
					{
						item = _package,
						imageName = string.IsNullOrEmpty(_package.Image) ? "icon_store_package_1.png" : _package.Image,
						PostPurchaseSuccessAction = close,
						PostPurchaseCancelAction = close,
						PostPurchaseErrorAction = close
					});
				}
				dialog.SubscribeToViewEvents(this);
				dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
				dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
				dialog.Show();
			});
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
