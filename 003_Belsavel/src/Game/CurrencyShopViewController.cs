/*
 * Drives the currency shop dialog. Present shows the shop through the presentation queue only when
 * the store already has products; otherwise it shows a failure message. ShowView loads the dialog,
 * pauses an active game and configures the CurrencyShopView, whose Start calls
 * PresentCurrencyItems to fetch products and build the sorted row list. As the table's data
 * source, the controller picks a row prefab per item and wires each row's purchase outcomes back
 * to OnPurchaseSuccess, OnPurchaseCancel or OnPurchaseError, which hide the dialog and then run
 * the caller's hook. OnViewDismiss undoes the pause and leaves the presentation queue.
 */
using System;
using System.Collections.Generic;
using Belsavel.BundlePacks;
using Belsavel.BundlePacks.UI;
using Belsavel.Core;
using Belsavel.CurrencyShop;
using Belsavel.Game.UI;
using Belsavel.Shop;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;
using UnityEngine;

namespace Belsavel.Game
{
	public class CurrencyShopViewController : ITableViewDataSource, IViewEventSubscriber, IViewDismissSubscriber
	{
		/// <summary>
		/// Prefab names set by the caller before Present: one for the dialog and one for each of
		/// the three row kinds.
		/// </summary>
		public string dialogPrefabName;

		public string normalItemViewPrefabName;

		public string saleItemViewPrefabName;

		public string membershipItemViewPrefabName;

		/// <summary>
		/// Raised each time the dialog is shown; it starts as an empty delegate, so invoking it
		/// needs no null check.
		/// </summary>
		public static event Action OnCurrencyShopShown = delegate { };

		private Dialog _dialog;

		private CurrencyShopView _shopView;

		/// <summary>
		/// Stays empty until the product list arrives, so the table reports zero rows at first.
		/// </summary>
		private List<ICurrencyShopItem> _items = new List<ICurrencyShopItem>();

		/// <summary>
		/// Caller hooks run after the dialog hides; each starts as an empty delegate but can be set
		/// to null, hence the checks before each call.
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

		/// <summary>
		/// Every row gets this fixed size, whatever its kind.
		/// </summary>
		private static Vector2 _cellSize = new Vector2(450f, 124f);

		int ITableViewDataSource.GetNumberOfCellsForTableView(TableViewBase tableView)
		{
			return _items.Count;
		}

		Vector2 ITableViewDataSource.GetSizeForCellInTableView(TableViewBase tableView, int index)
		{
			return _cellSize;
		}

		GameObject ITableViewDataSource.GetCellForIndexInTableView(TableViewBase tableView, int index)
		{
			// The reuse key includes the index, so row 3 is looked up as "CurrencyShopRow_3".
			string cellName = "CurrencyShopRow_" + index;
			GameObject cell = tableView.GetReusableCell(cellName);
			// A new cell is an empty RectTransform holder that the prefab loads into
			// asynchronously, and SetupRow runs in the load callback; a found cell is set up at
			// once.
			if (cell == null)
			{
				cell = new GameObject(cellName, typeof(RectTransform));
				ICurrencyShopItem item = _items[index];
				string prefabName = normalItemViewPrefabName;
				// A discounted item gets the sale prefab only when a base product exists; a
				// membership always overrides. Example: a membership with Discount 10 and a base
				// product still gets the membership prefab.
				if (item.Discount > 0 && BaseItem(item) != null)
				{
					prefabName = saleItemViewPrefabName;
				}
				if (item.ProductType == StoreProductType.Membership)
				{
					prefabName = membershipItemViewPrefabName;
				}
				PrefabLoader.InstantiateOnObject(cell, prefabName, delegate(GameObject loadedObject)
				{
					SetupRow(loadedObject, index);
				});
			}
			else
			{
				// SetupRow searches children for the view, so the holder works here as well as the
				// loaded object.
				SetupRow(cell, index);
			}
			return cell;
		}

		/// <summary>
		/// Static entry point. With no store products the shop is never shown; instead, a failure
		/// message is given a callback that runs PostPurchaseErrorAction.
		/// </summary>
		public static void Present(CurrencyShopViewController controller, ViewPresentation type = ViewPresentation.Immediate)
		{
			if (Singleton<StoreProductManager>.Instance.HasProducts())
			{
				// ShowView is queued as the key, and OnViewDismiss removes the same delegate.
				ViewPresentationManager.Instance.Push(controller.ShowView, type, 0f);
				return;
			}
			Action postAction = delegate
			{
				if (controller.PostPurchaseErrorAction != null)
				{
					controller.PostPurchaseErrorAction();
				}
			};
			MessageViewController controller2 = new MessageViewController(AppStrings.Instance.StringForKey("DIALOG:HEADER_FAILURE"), AppStrings.Instance.StringForKey("IAP:LOAD_PRODUCT_FAILURE"), "MessageDialog", null, null, postAction, null);
			MessageViewController.Present(controller2, type);
		}

		private void ShowView()
		{
			MainCanvasSnapshotter.PauseAndDisplay();
			ViewManagerRegistry.MainViewManager.Create<Dialog>(dialogPrefabName, delegate(Dialog dialog)
			{
				_dialog = dialog;
				// Pauses only if a game is active; OnViewDismiss unpauses under the same check.
				if (Singleton<ApplicationController>.Instance.IsGameActive())
				{
					AppGameController.Instance.SetPaused(true);
				}
				_shopView = dialog.gameObject.GetComponent<CurrencyShopView>();
				_shopView.Configure(this);
				// Starts the first table view found in the dialog scrolled to the top.
				dialog.GetComponentsInChildren<VerticalTableView>(true)[0].ScrollY = 0f;
				// This subscription is what delivers OnViewDismiss to this controller.
				dialog.SubscribeToViewEvents(this);
				dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
				dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
				_dialog.Show();
				OnCurrencyShopShown();
			});
		}

		/// <summary>
		/// Asks the manager for the item's base product id and looks up that product; returns null
		/// when the id is null or empty.
		/// </summary>
		private IStoreProduct BaseItem(ICurrencyShopItem item)
		{
			string baseProductId = Singleton<StoreProductManager>.Instance.BaseProductIdForTypeAndProductId(item.ProductType, item.ProductId);
			if (!string.IsNullOrEmpty(baseProductId))
			{
				return Singleton<StoreProductManager>.Instance.ProductForProductId(baseProductId);
			}
			return null;
		}

		private void SetupRow(GameObject loadedObject, int index)
		{
			// Membership rows use their own view and callbacks, and every other type uses
			// CurrencyItemView.
			if (_items[index].ProductType == StoreProductType.Membership)
			{
				SetupMembershipRow(loadedObject, _items[index]);
				return;
			}
			CurrencyItemView componentInChildren = loadedObject.GetComponentInChildren<CurrencyItemView>();
			// A row whose prefab lacks a CurrencyItemView is left unconfigured.
			if (!(componentInChildren == null))
			{
				ICurrencyShopItem currencyShopItem = _items[index];
				ICurrencyShopItem item = null;
				// The base product is wrapped with the row's own type; item stays null when there
				// is no base product.
				IStoreProduct storeProduct = BaseItem(currencyShopItem);
				if (storeProduct != null)
				{
					item = MakeCurrencyShopItemForProduct(storeProduct, currencyShopItem.ProductType);
				}
				// Fallback icon when the item has no image name.
				string imageName = "icon_store_package_1.png";
				if (!string.IsNullOrEmpty(currencyShopItem.Image))
				{
					imageName = currencyShopItem.Image;
				}
				CurrencyItemViewController controller = new CurrencyItemViewController
				{
					item = currencyShopItem,
					baseItem = item,
					imageName = imageName,
					PostPurchaseSuccessAction = OnPurchaseSuccess,
					PostPurchaseCancelAction = OnPurchaseCancel,
					PostPurchaseErrorAction = OnPurchaseError
				};
				componentInChildren.Configure(controller);
			}
		}

		/// <summary>
		/// A membership card's purchase outcomes end the shop as the other rows' do; a collect
		/// keeps it open and refreshes the card.
		/// </summary>
		private void SetupMembershipRow(GameObject loadedObject, ICurrencyShopItem item)
		{
			MembershipCurrencyItemView membershipView = loadedObject.GetComponentInChildren<MembershipCurrencyItemView>();
			if (membershipView != null)
			{
				// The two package callbacks reload every row of the table, not only this card.
				membershipView.Configure(new MembershipCurrencyItemViewController(item, null,
					shopItem => OnPurchaseSuccess(), shopItem => OnPurchaseCancel(), (shopItem, error) => OnPurchaseError(),
					package => _shopView.Refresh(), (package, error) => _shopView.Refresh()));
			}
		}

		public void PresentCurrencyItems()
		{
			// On success, replaces the item list and reloads the table; on failure, runs the error
			// hook without hiding the dialog.
			Singleton<StoreProductManager>.Instance.RequestStoreProductList(delegate(IStoreProduct[] productList)
			{
				_items = MakeCurrencyShopItemList(productList);
				_shopView.Refresh();
			}, delegate
			{
				if (PostPurchaseErrorAction != null)
				{
					PostPurchaseErrorAction();
				}
			});
		}

		/// <summary>
		/// Favor packages and memberships sorted by ascending price, with the bundle pack pinned at index 0 when it
		/// should show and appears in the store list.
		/// </summary>
		private List<ICurrencyShopItem> MakeCurrencyShopItemList(IStoreProduct[] storeProductList)
		{
			List<ICurrencyShopItem> list = new List<ICurrencyShopItem>();
			// When the bundle should not show, the id is null, no product matches it, and the
			// bundle is skipped.
			string bundleProductId = (!BundlePacksManager.Instance.ShouldShowBundlePack()) ? null : BundlePacksInfo.Instance.ProductId;
			ICurrencyShopItem item = null;
			foreach (StoreProduct storeProduct in storeProductList)
			{
				// The check order matters: a product on the favor-package list is only ever added
				// as a favor package, and only if IsFavorPackage, even if its id matches the
				// bundle or it is a membership.
				if (Singleton<StoreProductManager>.Instance.ProductIdIncludedForTypeAndProductId(StoreProductType.FavorPackage, storeProduct.ProductId))
				{
					if (storeProduct.IsFavorPackage)
					{
						list.Add(MakeCurrencyShopItemForProduct(storeProduct, StoreProductType.FavorPackage));
					}
				}
				else if (storeProduct.ProductId == bundleProductId)
				{
					item = MakeCurrencyShopItemForProduct(storeProduct, StoreProductType.Bundle);
				}
				else if (storeProduct.IsMembership)
				{
					list.Add(MakeCurrencyShopItemForProduct(storeProduct, StoreProductType.Membership));
				}
			}
			// Sorting before the insert pins the bundle at index 0 whatever its price. Example:
			// prices 4.99 and 0.99 plus a 9.99 bundle give bundle, 0.99, 4.99. If several products
			// match the bundle id, only the last is kept.
			list.Sort((ICurrencyShopItem itemA, ICurrencyShopItem itemB) => itemA.Price.CompareTo(itemB.Price));
			if (item != null)
			{
				list.Insert(0, item);
			}
			return list;
		}

		private ICurrencyShopItem MakeCurrencyShopItemForProduct(IStoreProduct storeProduct, StoreProductType productType)
		{
			switch (productType)
			{
			case StoreProductType.FavorPackage:
				return new FavorPackage(storeProduct);
			case StoreProductType.Bundle:
				return new BundlePackStoreProduct(storeProduct);
			case StoreProductType.Membership:
				return new MembershipStoreProduct(storeProduct);
			default:
				// Types other than FavorPackage, Bundle and Membership yield null.
				return null;
			}
		}

		public void OnPurchaseSuccess()
		{
			// _dialog is set only in ShowView's load callback, so these handlers need the dialog
			// to be loaded first.
			_dialog.Hide();
			if (PostPurchaseSuccessAction != null)
			{
				PostPurchaseSuccessAction();
			}
		}

		public void OnPurchaseCancel()
		{
			_dialog.Hide();
			if (PostPurchaseCancelAction != null)
			{
				PostPurchaseCancelAction();
			}
		}

		public void OnPurchaseError()
		{
			_dialog.Hide();
			if (PostPurchaseErrorAction != null)
			{
				PostPurchaseErrorAction();
			}
		}

		/// <summary>
		/// Called through CurrencyShopView.CancelPurchase; it behaves the same as OnPurchaseCancel.
		/// </summary>
		public void CancelPurchase()
		{
			_dialog.Hide();
			if (PostPurchaseCancelAction != null)
			{
				PostPurchaseCancelAction();
			}
		}

		public void OnViewDismiss(GameObject view)
		{
			// Reverses ShowView: unpauses under the same check, stops receiving view events, and
			// drops ShowView from the queue when the manager instance still exists.
			if (Singleton<ApplicationController>.Instance.IsGameActive())
			{
				AppGameController.Instance.SetPaused(false);
			}
			_dialog.UnsubscribeToViewEvents(this);
			if (ViewPresentationManager.Instance != null)
			{
				ViewPresentationManager.Instance.Remove(ShowView);
			}
		}
	}
}
