/*
 * Keeps counts of stored items by item id. The counts live in UserItemList's dictionary once that
 * model has data; before that, a local dictionary held by this object is used, and its contents
 * are not merged in when the model's data arrives. Storing adds to an entry or creates one, and
 * tells listeners only when asked to. Unstoring lowers the count, removes the entry when it
 * reaches zero and always tells listeners.
 */
using System;
using System.Collections.Generic;
using Belsavel.Items;

namespace Belsavel.CellBoard
{
    /// <summary>
    /// The user's stored (off-board) items, kept in the UserItemList model: item id to count.
    /// </summary>
    public class BoardStorageManager
    {
        private static BoardStorageManager s_instance;
        private readonly UserItemDictionaryMessage _localItems = new UserItemDictionaryMessage();

        public static BoardStorageManager Instance
        {
            get { return s_instance ?? (s_instance = new BoardStorageManager()); }
        }

        /// <summary>Raised with the item id whenever a stored count changes and listeners are to be told.</summary>
        public static event Action<int> OnStorageChanged = delegate { };

        public Dictionary<int, UserItemMessage> UserItems
        {
            get
            {
                UserItemDictionaryMessage items = UserItemList.Instance.HasData() ? UserItemList.Instance.UserItems : null;
                items = items ?? _localItems;
                // A dictionary that was never filled is created here, so callers can always add to
                // what is returned.
                if (items.data == null)
                {
                    items.data = new Dictionary<int, UserItemMessage>();
                }
                return items.data;
            }
        }

        public int GetNumberInStorage(int itemId)
        {
            UserItemMessage userItem;
            return UserItems.TryGetValue(itemId, out userItem) ? userItem.count : 0;
        }

        public bool HasItem(ItemQuantityMessage itemQuantity)
        {
            // A null request is false; a quantity of zero is true even for an item that was never
            // stored.
            return itemQuantity != null && GetNumberInStorage(itemQuantity.itemId) >= itemQuantity.quantity;
        }

        /// <summary>Storage takes any item of the board catalogue; it has no size limit.</summary>
        public bool CanStoreBoardItem(ItemQuantityMessage itemQuantity)
        {
            return itemQuantity != null && itemQuantity.quantity > 0 && CellBoardItemList.Instance.ContainsKey(itemQuantity.itemId);
        }

        public void StoreBoardItem(ItemQuantityMessage itemQuantity)
        {
            if (itemQuantity != null)
            {
                StoreBoardItem(itemQuantity.itemId, itemQuantity.quantity);
            }
        }

        public void StoreBoardItem(int itemId, int quantity, bool checkStorageCapacity = true, bool notifyListeners = false)
        {
            if (quantity <= 0)
            {
                return;
            }
            // Passing false skips the catalogue and positive-quantity checks, so any item id can
            // then be stored; the message overload keeps the check on and listeners untold.
            if (checkStorageCapacity && !CanStoreBoardItem(new ItemQuantityMessage { itemId = itemId, quantity = quantity }))
            {
                Belsavel.Core.S8Debug.LogWarning("BoardStorageManager: item " + itemId + " cannot be stored");
                return;
            }
            UserItemMessage userItem;
            if (UserItems.TryGetValue(itemId, out userItem))
            {
                userItem.count += quantity;
            }
            else
            {
                UserItems[itemId] = new UserItemMessage(itemId, quantity);
            }
            if (notifyListeners)
            {
                OnStorageChanged(itemId);
            }
        }

        public void UnstoreItem(ItemQuantityMessage itemQuantity)
        {
            UserItemMessage userItem;
            if (itemQuantity == null || !UserItems.TryGetValue(itemQuantity.itemId, out userItem))
            {
                return;
            }
            // Never removes more than is stored: holding 3 and removing 5 leaves 0 and drops the
            // entry.
            userItem.count -= Math.Min(userItem.count, itemQuantity.quantity);
            if (userItem.count == 0)
            {
                UserItems.Remove(itemQuantity.itemId);
            }
            OnStorageChanged(itemQuantity.itemId);
        }
    }
}
