/*
 * Tracks a user's orders, which are either active, grouped by board id and keyed by order hash
 * within each board, or waiting in a list of buffered orders. CompleteOrder moves the next order
 * out of the buffer by calling SetOrderActive, which places it on the current SharedBoard's board.
 * Each action (deliver, complete, fertilize, buy missing items) runs its matching Can… check, then
 * changes storage or currency, then invokes an optional callback. Timing compares
 * Core.TimeUtils.Now with assignedTime plus cooldownDurationSeconds for the cooldown, and with
 * deliveryStartedTime plus maturityDurationSeconds for maturity.
 */
using System.Collections.Generic;
using S8Debug = Belsavel.Core.S8Debug;
using System;
using Belsavel.CellBoard;
using Belsavel.Currency;
using Belsavel.Items;

namespace Belsavel.OrderBoard
{
    /// <summary>
    /// Stored orders are cast to T, so every order held in Data must be a T or the cast throws.
    /// </summary>
    public abstract class UserOrderBoard<T, S> : Belsavel.Core.GameContextModel<UserOrdersMessage, S> where T : IOrderMessage where S : UnityEngine.MonoBehaviour
    {
        // ------------------
        // PUBLIC API
        // ------------------
        public UserOrdersMessage UserOrders
        {
            get { return this.Data; }
        }

        /// <summary>
        /// Get an active order by the order hash.
        /// </summary>
        public T GetActiveOrder(string hash)
        {
            // Returns default(T) if the data or the per-board map is missing, or if the hash is
            // null or empty.
            if (this.Data == null || Data.activeOrdersPerBoard == null || Data.activeOrdersPerBoard.data == null || String.IsNullOrEmpty(hash)) return default(T);
            // Searches every board, so an order is found whichever board it was activated on, and
            // the first match is returned.
            foreach (ActiveOrdersDictionaryMessage dictionary in Data.activeOrdersPerBoard.data.Values)
            {
                Object order;
                if (dictionary != null && dictionary.data != null && dictionary.data.TryGetValue(hash, out order))
                {
                    return (T)order;
                }
            }
            return default(T);
        }
        
        /// <summary>
        /// Deletes an active order by the order hash.
        /// </summary>
        public void DeleteActiveOrder(string hash)
        {
            if (this.Data == null || Data.activeOrdersPerBoard == null || Data.activeOrdersPerBoard.data == null || String.IsNullOrEmpty(hash)) return;
            foreach (ActiveOrdersDictionaryMessage dictionary in Data.activeOrdersPerBoard.data.Values)
            {
                if (dictionary != null && dictionary.data != null && dictionary.data.ContainsKey(hash))
                {
                    dictionary.data.Remove(hash);
                    break; // There should only be a single dictionary that, at maximum, contains the hash
                }
            }
        }
        
        /// <summary>
        /// Get an active orders for a boardId
        /// </summary>
        protected ActiveOrdersDictionaryMessage GetActiveOrdersForBoard(int boardId)
        {
            if (this.Data == null || Data.activeOrdersPerBoard == null || Data.activeOrdersPerBoard.data == null) return null;
            ActiveOrdersDictionaryMessage result = null;
            if (Data.activeOrdersPerBoard.data.TryGetValue(boardId, out result)) {
                return result;
            }
            return null;
        }

        /// <summary>
        /// Gets the buffered order with the given hash.
        /// </summary>
        public T GetBufferedOrder(string hash)
        {
            if (this.Data == null || Data.bufferedOrders == null) return default(T);
            // Linear scan in list order; BufferedOrders must be non-null once bufferedOrders
            // exists, since only bufferedOrders is checked.
            for (int i = 0, l = Data.bufferedOrders.BufferedOrders.Count; i < l; i++) {
                T o = (T)Data.bufferedOrders.BufferedOrders[i];
                if (o.BaseOrder.hash == hash) {
                    return o;
                }
            }
            return default(T);
        }

        public virtual bool CanCompleteOrder(IOrderMessage order)
        {
            if (order == null) return false;
            // Example: delivery started at 1000 with a maturity of 300 makes the order completable
            // from Now = 1300, because 1300 > 1300 is false.
            if (order.BaseOrder.deliveryStartedTime + order.BaseOrder.maturityDurationSeconds > Core.TimeUtils.Now) return false;
            return true;
        }

        public virtual bool CanDeliverOrder(IOrderMessage order)
        {
            if (order == null) return false;
            // Delivery needs the cooldown to have ended and storage to hold every required item.
            if (order.BaseOrder.assignedTime + order.BaseOrder.cooldownDurationSeconds > Core.TimeUtils.Now) return false;
            for (int i = 0, l = order.BaseOrder.ItemRequirements.Length; i < l; i++) {
                ItemQuantityMessage req = order.BaseOrder.ItemRequirements[i];
                if (!BoardStorageManager.Instance.HasItem(req)) return false;
            }
            return true;
        }

        public virtual bool CanFertilizeCooldownOnOrder(IOrderMessage order, long? time=null)
        {
            if (order == null) return false;
            if (!time.HasValue) {
                time = Core.TimeUtils.Now;
            }
            // This is the reverse of the delivery check: fertilizing needs the cooldown still
            // running at time, and a cooldown ending exactly at time still counts as running.
            if (time.HasValue && order.BaseOrder.assignedTime + order.BaseOrder.cooldownDurationSeconds < time.Value) return false;
            int favorCost = GetFavorCostToSpeedUpCooldownOnOrder(order, time);
            // A zero cost skips the affordability check entirely.
            return favorCost == 0 || CurrencyManager.Instance.CheckIfUserCanAfford(favorCost, CurrencyManager.CurrencyType.FAVORPOINTS);
        }

        public virtual bool CanBuyMissingItemsForOrder(IOrderMessage order)
        {
            if (order == null) return false;
            // Buying missing items, like delivery, is only allowed after the cooldown has ended.
            if (order.BaseOrder.assignedTime + order.BaseOrder.cooldownDurationSeconds > Core.TimeUtils.Now) return false;
            int favorCost = GetPartialCompleteFavorCost(order);
            return favorCost == 0 || CurrencyManager.Instance.CheckIfUserCanAfford(favorCost, CurrencyManager.CurrencyType.FAVORPOINTS);
        }

        // -------------
        // PRIVATE API
        // -------------
        protected abstract int GetBaseFertilizeCostToSpeedUpCooldown();
        protected abstract int GetPartialCompleteFavorCost(IOrderMessage order);

        protected bool DeliverOrder(IOrderMessage order, System.Action callback)
        {
            // Items are unstored only after CanDeliverOrder has confirmed that all of them are
            // present.
            if (!CanDeliverOrder(order)) return false;

            for (int i = 0, l = order.BaseOrder.ItemRequirements.Length; i < l; i++) {
                ItemQuantityMessage req = order.BaseOrder.ItemRequirements[i];
                BoardStorageManager.Instance.UnstoreItem(req);
            }

            // Starts the maturity timer that CanCompleteOrder checks.
            order.BaseOrder.deliveryStartedTime = Core.TimeUtils.Now;

            if (callback != null)
                callback();
            return true;
        }

        protected bool CompleteOrder(IOrderMessage order, string nextOrderHash, bool shouldDiscard, System.Action<IOrderMessage> callback)
        {
            // shouldDiscard bypasses the maturity check and withholds rewards, but the next order
            // is still promoted and this one is still deleted.
            if (!CanCompleteOrder(order) && !shouldDiscard) return false;
            if (!shouldDiscard) {
                for (int i = 0, l = order.BaseOrder.ItemRewards.Length; i < l; i++) {
                    ItemQuantityMessage res = order.BaseOrder.ItemRewards[i];
                    BoardStorageManager.Instance.StoreBoardItem(res);
                }
            }

            // If no buffered order matches nextOrderHash, nothing is promoted and the callback
            // receives null.
            IOrderMessage nextOrder = (IOrderMessage)GetBufferedOrder(nextOrderHash);
            if (nextOrder != null) {
                SetOrderActive(nextOrder);
            }

            // The callback runs while the completed order is still listed as active; it is deleted
            // only afterwards.
            if (callback != null)
                callback(nextOrder);

            if (order != null) {
                DeleteActiveOrder(order.BaseOrder.hash);
            }
            return true;
        }

        protected bool FertilizeCooldownOnOrder(IOrderMessage order, long? time, System.Action<int> callback)
        {
            if (!CanFertilizeCooldownOnOrder(order, time)) return false;
            // Computed with the same time as the check, so the amount spent equals the amount that
            // was checked as affordable.
            int favorCost = GetFavorCostToSpeedUpCooldownOnOrder(order, time);
            CurrencyManager.Instance.SpendCurrency(favorCost, CurrencyManager.CurrencyType.FAVORPOINTS);
            // A zero cooldown makes assignedTime + 0 fall at or before Now, so the cooldown is
            // over at once.
            order.BaseOrder.cooldownDurationSeconds = 0;
            if (callback!=null) {
                callback(favorCost);
            }
            return true;
        }

        protected bool BuyMissingItemsForOrder(IOrderMessage order, System.Action<int> callback)
        {
            if (!CanBuyMissingItemsForOrder(order)) return false;
            int favorCost = GetPartialCompleteFavorCost(order);
            CurrencyManager.Instance.SpendCurrency(favorCost, CurrencyManager.CurrencyType.FAVORPOINTS);
            for (int i = 0, l = order.BaseOrder.ItemRequirements.Length; i < l; i++) {
                ItemQuantityMessage req = order.BaseOrder.ItemRequirements[i];
                // Example: 5 required and 3 in storage stores 2 more; with 7 in storage, Max
                // clamps the result to 0 and nothing is stored.
                int numberNeeded = System.Math.Max(0, req.quantity - Belsavel.CellBoard.BoardStorageManager.Instance.GetNumberInStorage(req.itemId));
                if (numberNeeded > 0) {
                    Belsavel.CellBoard.BoardStorageManager.Instance.StoreBoardItem(req.itemId, numberNeeded);
                }
            }
            if (callback!=null) {
                callback(favorCost);
            }
            return true;
        }

        protected void SetOrderActive(IOrderMessage order)
        {
            // Resetting assignedTime starts the cooldown for the newly active order.
            order.BaseOrder.assignedTime = Core.TimeUtils.Now;
            if (Data.activeOrdersPerBoard == null) {
                Data.activeOrdersPerBoard = new UserActiveOrdersPerBoardDictionaryMessage();
            }
            // Orders are always activated on the current SharedBoard's board; Dictionary.Add
            // throws if the same hash is already active there.
            if (!Data.activeOrdersPerBoard.data.ContainsKey(CellBoard.SharedBoard.Instance.BoardId)) {
                Data.activeOrdersPerBoard.data.Add(CellBoard.SharedBoard.Instance.BoardId, new ActiveOrdersDictionaryMessage());
            }
            ActiveOrdersDictionaryMessage dict = Data.activeOrdersPerBoard.data[CellBoard.SharedBoard.Instance.BoardId];
            dict.data.Add(order.BaseOrder.hash, order);

            // Removes the order from the buffer by reference, and does nothing if it was not
            // buffered.
            Data.bufferedOrders.BufferedOrders.Remove(order);
        }

        protected virtual int GetFavorCostToSpeedUpCooldownOnOrder(IOrderMessage order, long? time=null)
        {
            if (!time.HasValue) {
                time = Core.TimeUtils.Now;
            }
            // nowDiff is the number of seconds left in the cooldown. Example: assigned at 1000
            // with a cooldown of 600 and time 1300 leaves 300 of 600, which is passed with the
            // base cost for prorating.
            long nowDiff = order.BaseOrder.assignedTime + order.BaseOrder.cooldownDurationSeconds - time.Value;
            return Currency.CurrencyConverterFactory.GetFactory()
                .ProratedFertilizeCost(order.BaseOrder.cooldownDurationSeconds, GetBaseFertilizeCostToSpeedUpCooldown(), (int)nowDiff);
        }
    }
}
