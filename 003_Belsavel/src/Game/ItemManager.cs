/*
 * Buys and uses app items through static methods. Purchases check the favor-point balance, spend
 * it, queue a change event on the ChangeEventController and then run the caller's callback. When
 * the balance is short, BuyItem opens the currency shop and completes the charge from that shop's
 * success callback.
 */
using UnityEngine;
using Belsavel.Items;
using Belsavel.Currency;
using Belsavel.Game.ChangeEvents;
using Belsavel.UI;
using System;

namespace Belsavel.Game {
	public class ItemManager
	{
		// spawns the dialog if the player doesn't have the currency to buy the item
		public static void BuyItem(int itemId, int quantity, 
		                            Action postPurchaseSuccessAction = null, Action postPurchaseErrorAction = null, Action postPurchaseCancelAction = null) 
		{
			// LoadById can yield null; the overload below then returns without running any
			// callback.
			AppItemMessage item = AppItemList.Instance.LoadById(itemId);
			BuyItem(item, quantity, postPurchaseSuccessAction, postPurchaseErrorAction, postPurchaseCancelAction);
		}

		public static void BuyItem(AppItemMessage item, int quantity, 
		                           Action postPurchaseSuccessAction = null, Action postPurchaseErrorAction = null, Action postPurchaseCancelAction = null)
		{
			if (item == null)
			{
				return;
			}

			// Price times quantity, e.g. favorCost 50 for 3 items charges 150.
			int totalCost = item.favorCost * quantity;
			bool didAfford = CurrencyManager.Instance.CheckIfUserCanAfford(totalCost, CurrencyManager.CurrencyType.FAVORPOINTS);
			if (didAfford == false) {
				CurrencyShopViewController currencyController = new CurrencyShopViewController();
				currencyController.dialogPrefabName = "GemStoreDialog";
				currencyController.normalItemViewPrefabName = "CurrencyItemView";
				currencyController.saleItemViewPrefabName = "CurrencySaleItemView";
				// After a currency purchase, the item cost is spent without checking the balance
				// again.
				currencyController.PostPurchaseSuccessAction = () => {
					PurchaseSuccessful(totalCost, item.BaseItem.itemId, quantity, postPurchaseSuccessAction);
				};
				// Cancel and error from the shop go straight to the caller's callbacks, and
				// nothing is spent.
				currencyController.PostPurchaseCancelAction = postPurchaseCancelAction;
				currencyController.PostPurchaseErrorAction = postPurchaseErrorAction;
				CurrencyShopViewController.Present(currencyController, ViewPresentation.Immediate);
			} else {
				PurchaseSuccessful(totalCost, item.BaseItem.itemId, quantity, postPurchaseSuccessAction);
			}
		}

		/// <summary>
		/// The order is spend, then record the change event, then notify the caller.
		/// </summary>
		private static void PurchaseSuccessful(int totalCost, int itemId, int quantity, Action postPurchaseSuccessAction)
		{
			CurrencyManager.Instance.SpendCurrency(totalCost, CurrencyManager.CurrencyType.FAVORPOINTS);
			AppBuyItemChangeEventMessage changeEvent = new AppBuyItemChangeEventMessage();
			changeEvent.itemId = itemId;
			changeEvent.quantity = quantity;
			Singleton<Core.ChangeEvents.ChangeEventController>.Instance.AddChangeEvent(changeEvent);

			if (postPurchaseSuccessAction != null)
			{
				postPurchaseSuccessAction();
			}
		}

		/// <summary>
		/// Records a use event carrying the item's bonus type as an int. No inventory is checked
		/// here and the result is true in every case.
		/// </summary>
		public static bool UseItem(AppItemMessage item, int quantity)
		{
			AppUseItemChangeEventMessage changeEvent = new AppUseItemChangeEventMessage();
			changeEvent.itemId = item.baseItem.itemId;
			changeEvent.quantity = quantity;
			changeEvent.bonusType = (int)(item.bonusType);
			Singleton<Core.ChangeEvents.ChangeEventController>.Instance.AddChangeEvent(changeEvent);
			
			return true;
		}
	}
}
