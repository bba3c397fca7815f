using System;
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;
using Belsavel.CurrencyShop;
using Belsavel.DisplayNotice;
using Belsavel.Game.UI;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;

namespace Belsavel.BundlePacks.UI
{
	/// <summary>
	/// Shows the bundle pack offered to the player, as its notice asks: the offer's texts, prices, timer and
	/// items come from the bundle pack strategy. It is queued only while the offer is to be shown and its product
	/// is in the store; the buy button buys the pack as the gem store's bundle row does.
	/// </summary>
	public class BundlePackViewController : INoticeViewController, IViewEventSubscriber, IViewDismissSubscriber
	{
		private const string kDialogPrefabName = "BundlePackDialog";

		private readonly IBundlePackStrategy _strategy = new BundlePackStrategy();
		private Dialog _dialog;

		public IBundlePackStrategy Strategy
		{
			get { return _strategy; }
		}

		public void SetNoticeMessage(INoticeMessage inputMessage)
		{
		}

		public void Present(ViewPresentation type)
		{
			if (!BundlePacksManager.Instance.ShouldShowBundlePack())
			{
				return;
			}
			_strategy.RequestProducts((product, baseProduct) =>
			{
				if (product != null)
				{
					Singleton<ViewPresentationManager>.Instance.Push(ShowView, type);
				}
			}, () => { });
		}

		private void ShowView()
		{
			MainCanvasSnapshotter.PauseAndDisplay();
			ViewManagerRegistry.MainViewManager.Create<Dialog>(kDialogPrefabName, dialog =>
			{
				if (dialog == null)
				{
					MainCanvasSnapshotter.ResumeAndHide();
					return;
				}
				_dialog = dialog;
				dialog.GetComponent<BundlePackView>().Configure(this);
				dialog.SubscribeToViewEvents(this);
				dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
				dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
				dialog.Show();
			});
		}

		public void OnBuyButtonPressed()
		{
			var purchase = new CurrencyItemViewController
			{
				item = new BundlePackStoreProduct(_strategy.Product),
				PostPurchaseSuccessAction = Close
			};
			purchase.OnBuyButtonPressed();
		}

		/// <summary>
		/// Hides the dialog while it is shown.
		/// </summary>
		public void Close()
		{
			if (_dialog != null)
			{
				_dialog.Hide();
			}
		}

		public void OnViewDismiss(GameObject view)
		{
			_dialog.UnsubscribeToViewEvents(this);
			_dialog = null;
			if (Singleton<ViewPresentationManager>.Instance != null)
			{
				Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
			}
		}
	}
}
