/*
 * Holds one row's item and runs its purchase: OnBuyButtonPressed shows a processing dialog and
 * starts the purchase, and each outcome dismisses that dialog first. Success shows a confirmation
 * for favor packages or bundles, then runs the success hook; errors show a failure message;
 * cancels call the cancel hook directly.
 */
using System;
using Belsavel.BundlePacks;
using Belsavel.BundlePacks.UI;
using Belsavel.Core;
using Belsavel.CurrencyShop;
using Belsavel.Shop;
using Belsavel.UI;

namespace Belsavel.Game.UI
{
	public class CurrencyItemViewController
	{
		public ICurrencyShopItem item;

		/// <summary>
		/// The base product for a discounted item, or null; set by the shop controller.
		/// </summary>
		public ICurrencyShopItem baseItem;

		/// <summary>
		/// Hooks set by the shop controller; they can be set to null, hence the checks.
		/// </summary>
		public Action PostPurchaseSuccessAction = delegate
		{
		};

		public Action PostPurchaseCancelAction = delegate
		{
		};

		public Action PostPurchaseErrorAction = delegate
		{
		};

		public string imageName;

		public void OnBuyButtonPressed()
		{
			ProcessingViewController.Present(new ProcessingViewController("ProcessingViewDialog"), ViewPresentation.Immediate);
			item.Purchase(delegate(string successMsg)
			{
				PurchaseSuccessCallback(successMsg);
			}, delegate(string errorMsg)
			{
				PurchaseErrorCallback(errorMsg);
			}, delegate
			{
				CancelPurchaseCallback();
			});
		}

		private void PurchaseSuccessCallback(string successMsg)
		{
			ProcessingViewController.Dismiss();
			// For any other type, such as Membership, success only dismisses the processing dialog
			// and never runs PostPurchaseSuccessAction.
			if (item.ProductType == StoreProductType.FavorPackage)
			{
				Action action = delegate
				{
					if (PostPurchaseSuccessAction != null)
					{
						PostPurchaseSuccessAction();
					}
				};
				MessageViewController controller = new MessageViewController(null, successMsg, "GemsPurchasedDialog", null, null, action, null);
				MessageViewController.Present(controller, ViewPresentation.Immediate);
			}
			else if (item.ProductType == StoreProductType.Bundle)
			{
				// Marks the bundle bought as soon as the purchase succeeds, before the
				// confirmation shows.
				BundlePacksManager.Instance.MarkUserBundlePackAsPurchased();
				Action postAction = delegate
				{
					if (PostPurchaseSuccessAction != null)
					{
						PostPurchaseSuccessAction();
					}
				};
				BundlePackPurchasedViewController controller2 = new BundlePackPurchasedViewController(BundlePacksInfo.Instance.Content, postAction);
				BundlePackPurchasedViewController.Present(controller2, ViewPresentation.Immediate);
			}
		}

		private void PurchaseErrorCallback(string errorMsg)
		{
			ProcessingViewController.Dismiss();
			Action action = delegate
			{
				if (PostPurchaseErrorAction != null)
				{
					PostPurchaseErrorAction();
				}
			};
			// The message uses fixed localized keys, and errorMsg is not shown.
			MessageViewController controller = new MessageViewController(AppStrings.Instance.StringForKey("DIALOG:HEADER_FAILURE"), AppStrings.Instance.StringForKey("CURRENCY_PURCHASED:FAILED"), "MessageDialog", null, null, action, null);
			MessageViewController.Present(controller, ViewPresentation.Immediate);
		}

		private void CancelPurchaseCallback()
		{
			ProcessingViewController.Dismiss();
			if (PostPurchaseCancelAction != null)
			{
				PostPurchaseCancelAction();
			}
		}
	}
}
