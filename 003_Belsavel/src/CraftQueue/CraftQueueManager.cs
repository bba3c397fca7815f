using System;
using System.Collections.Generic;
using Belsavel.CellBoard;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Crafting;
using Belsavel.Currency;

namespace Belsavel.CraftQueue
{
    /// <summary>
    /// The rules of craft queues: what may be queued, what fertilizing (finishing at once) and
    /// unlocking slots cost, and storing finished products. Each change is paid for, applied to
    /// the user's queue and sent to the server as a change event.
    /// </summary>
    public class CraftQueueManager : ICraftQueueManager
    {
        public bool IsCraftQueued(IUserCraftQueue userCraftQueue, int craftId)
        {
            // A linear scan over every queued slot, finished ones included.
            for (int i = 0; i < userCraftQueue.QueuedCraftCount; i++)
            {
                if (userCraftQueue.QueuedCraftAtIndex(i).CraftId == craftId)
                {
                    return true;
                }
            }
            return false;
        }

        public long TimeRemainingUntilSlotFinishes(IUserCraftQueue userCraftQueue, int slotIndex, long now)
        {
            IUserCraftQueueState state = userCraftQueue.QueuedCraftAtIndex(slotIndex);
            // An empty slot or one already finished has no time left.
            if (state == null || state.IsInFinishedState())
            {
                return 0;
            }
            // Clamped at zero. With a finish time of 1600 and now at 1700 this gives 0, not -100.
            return Math.Max(0, CraftDurations.FinishTime(userCraftQueue, slotIndex) - now);
        }

        public Dictionary<int, long> GetTimeRemainingForSlots(IUserCraftQueue userCraftQueue, long now)
        {
            var remaining = new Dictionary<int, long>();
            for (int i = 0; i < userCraftQueue.QueuedCraftCount; i++)
            {
                remaining[i] = TimeRemainingUntilSlotFinishes(userCraftQueue, i, now);
            }
            return remaining;
        }

        public bool EnqueueCraft(ICraftQueue craftQueue, IUserCraftQueue userCraftQueue, ICraftQueueChangeEventFactory changeEventFactory, int craftId)
        {
            if (craftQueue == null || userCraftQueue == null || !craftQueue.CanMakeCraft(craftId))
            {
                return false;
            }
            // Capacity is the larger of the initial and the unlocked slot counts. With 2 initial,
            // 0 unlocked and 2 queued, the craft is refused.
            if (userCraftQueue.QueuedCraftCount >= Math.Max(craftQueue.InitialQueueSlots, userCraftQueue.UnlockedSlotCount))
            {
                return false;
            }
            // Read before the queue changes, so the event names the slot the new craft takes.
            int slotIndex = userCraftQueue.QueuedCraftCount;
            userCraftQueue.EnqueueCraft(craftId);
            SendChangeEvent(changeEventFactory.MakeEnqueueCraftChangeEvent(userCraftQueue, craftId, slotIndex));
            return true;
        }

        public int GetFertilizeFavorCost(IUserCraftQueue userCraftQueue, int slotIndex, long now)
        {
            return 0;
        }

        /// <summary>Fertilizing costs the craft's fertilize cost for the time left, in favor (currency id 1).</summary>
        public ICurrencyCost GetFertilizeCurrencyCost(IUserCraftQueue userCraftQueue, int slotIndex, long now)
        {
            ICraftMessage craft = CraftAt(userCraftQueue, slotIndex);
            long remaining = TimeRemainingUntilSlotFinishes(userCraftQueue, slotIndex, now);
            if (craft == null || remaining <= 0)
            {
                return NullCurrencyCost.Instance;
            }
            return new GameCurrencyCost((int)CurrencyType.Favor, craft.FertilizeCost(remaining));
        }

        public bool FertilizeCraft(ICraftQueue craftQueue, IUserCraftQueue userCraftQueue, ICraftQueueChangeEventFactory changeEventFactory, int slotIndex, int fertilizeFavorCost, ICurrencyCost fertilizeCurrencyCost)
        {
            IUserCraftQueueState state = userCraftQueue == null ? null : userCraftQueue.QueuedCraftAtIndex(slotIndex);
            // Checked before Pay so nothing is spent on an empty, finished or already fertilized
            // slot.
            if (state == null || state.IsFertilized() || state.IsInFinishedState())
            {
                return false;
            }
            if (!Pay(fertilizeFavorCost, fertilizeCurrencyCost))
            {
                return false;
            }
            long now = TimeUtils.Now;
            // Moves the queue's start back by the time still left. With a start of 1000, a finish
            // of 1600 and now at 1400, the new start is 1000 - 200 = 800.
            long newStartTime = userCraftQueue.StartTime - (CraftDurations.FinishTime(userCraftQueue, slotIndex) - now);
            userCraftQueue.FertilizeSlot(slotIndex, newStartTime);
            SendChangeEvent(changeEventFactory.MakeFertilizeCraftChangeEvent(userCraftQueue, state.CraftId, slotIndex, fertilizeFavorCost, fertilizeCurrencyCost));
            return true;
        }

        public bool StoreCraft(ICraftQueue craftQueue, IUserCraftQueue userCraftQueue, ICraftQueueChangeEventFactory changeEventFactory, int slotIndex)
        {
            IUserCraftQueueState state = userCraftQueue == null ? null : userCraftQueue.QueuedCraftAtIndex(slotIndex);
            if (state == null)
            {
                return false;
            }
            // A slot may be stored once it is marked finished or its time has run out.
            if (!state.IsInFinishedState() && TimeRemainingUntilSlotFinishes(userCraftQueue, slotIndex, TimeUtils.Now) > 0)
            {
                return false;
            }
            ICraftMessage craft = CraftList.Instance.LoadById(state.CraftId);
            // A missing craft or product leaves the item id and quantity at 0. The slot is still
            // emptied and the event still sent, but nothing is stored.
            CraftProductMessage product = craft == null || craft.BaseCraft == null ? null : craft.BaseCraft.product;
            int itemId = product == null ? 0 : product.itemId;
            int quantity = product == null ? 0 : product.quantity;
            // state was fetched before the removal, so its CraftId is still there for the event.
            userCraftQueue.RemoveCraftAtSlot(slotIndex);
            if (itemId > 0 && quantity > 0)
            {
                BoardStorageManager.Instance.StoreBoardItem(itemId, quantity, false, true);
            }
            SendChangeEvent(changeEventFactory.MakeStoreCraftChangeEvent(userCraftQueue, state.CraftId, itemId, quantity, slotIndex));
            return true;
        }

        public int UnlockNextSlotFavorCost(ICraftQueue craftQueue, IUserCraftQueue userCraftQueue)
        {
            return craftQueue == null ? 0 : craftQueue.UnlockSlotFavorCost(NextSlotIndex(craftQueue, userCraftQueue));
        }

        public ICurrencyCost UnlockNextSlotCurrencyCost(ICraftQueue craftQueue, IUserCraftQueue userCraftQueue)
        {
            return craftQueue == null ? NullCurrencyCost.Instance : craftQueue.UnlockSlotCurrencyCost(NextSlotIndex(craftQueue, userCraftQueue));
        }

        public bool UnlockNextSlot(ICraftQueue cellCraftQueue, IUserCraftQueue userCraftQueue, ICraftQueueChangeEventFactory changeEventFactory, int favorCost, ICurrencyCost currencyCost)
        {
            if (cellCraftQueue == null || userCraftQueue == null)
            {
                return false;
            }
            int nextSlotIndex = NextSlotIndex(cellCraftQueue, userCraftQueue);
            // The || stops at the slot limit, so nothing is paid once every slot is unlocked.
            if (nextSlotIndex >= cellCraftQueue.MaxQueueSlots || !Pay(favorCost, currencyCost))
            {
                return false;
            }
            // Lifts the count to the initial slots first, so an unlock counts on from them and not
            // from 0.
            if (userCraftQueue.UnlockedSlotCount < cellCraftQueue.InitialQueueSlots)
            {
                userCraftQueue.UnlockedSlotCount = cellCraftQueue.InitialQueueSlots;
            }
            userCraftQueue.UnlockNextSlot();
            SendChangeEvent(changeEventFactory.MakeUnlockSlotChangeEvent(userCraftQueue, nextSlotIndex, favorCost, currencyCost));
            return true;
        }

        private static int NextSlotIndex(ICraftQueue craftQueue, IUserCraftQueue userCraftQueue)
        {
            // The first paid slot follows the initial ones. With 3 initial and 0 unlocked, the
            // next index is 3.
            return Math.Max(craftQueue.InitialQueueSlots, userCraftQueue.UnlockedSlotCount);
        }

        private static ICraftMessage CraftAt(IUserCraftQueue userCraftQueue, int slotIndex)
        {
            IUserCraftQueueState state = userCraftQueue == null ? null : userCraftQueue.QueuedCraftAtIndex(slotIndex);
            return state == null ? null : CraftList.Instance.LoadById(state.CraftId);
        }

        private static bool Pay(int favorCost, ICurrencyCost currencyCost)
        {
            // Both currencies are checked before either is spent, so a failed second check never
            // leaves the first one spent.
            ILegacyCurrencyManager legacy = LegacyCurrencyManagerFactory.GetCurrencyManager();
            // A favor cost of zero or less is neither checked nor spent.
            if (favorCost > 0 && !legacy.CheckIfUserCanAfford(favorCost, CurrencyType.Favor))
            {
                return false;
            }
            ICurrencyManager currencies = CurrencyManagerFactory.GetCurrencyManager();
            // A null or invalid cost is skipped. With no cost of either kind, Pay succeeds and
            // spends nothing.
            bool hasCost = currencyCost != null && currencyCost.IsValid();
            if (hasCost && !currencies.CheckIfUserCanAffordAll(currencyCost))
            {
                return false;
            }
            if (favorCost > 0)
            {
                legacy.SpendCurrency(favorCost, CurrencyType.Favor);
            }
            if (hasCost)
            {
                currencies.SpendAllCurrency(currencyCost);
            }
            return true;
        }

        private static void SendChangeEvent(IChangeEvent changeEvent)
        {
            // A factory may return no event, and then nothing is sent.
            if (changeEvent != null)
            {
                ChangeEventController.Instance.AddChangeEvent(changeEvent);
            }
        }
    }
}
