/*
 * Gives cell-level entry points for enqueuing, fertilizing, storing and unlocking slots in a
 * cell's craft queue, and hands the real work to the shared craft queue manager from
 * CraftQueueManagerFactory. Each action runs its Can check, looks up the cell's queue definition
 * by item id in the map that InitGameContextModel loads, and passes along the cell change event
 * factory. On success it raises the matching static event with the user queue's cell id and one
 * int. InitGameContextModel must run first; until then every queue lookup returns null, and that
 * null is passed on as is.
 */
using Belsavel.Core;
using System.Collections.Generic;
using Belsavel.Currency;
using Belsavel.CraftQueue;

namespace Belsavel.CellBoard
{
    public class CellCraftQueueManager : ICellCraftQueueManager, IGameContextModel 
    {
        /// <summary>
        /// Default slot for StoreCellCraft, and the value that OnCellCraftSlotUnlocked always
        /// reports.
        /// </summary>
        protected const int kFirstSlot = 0;

        /// <summary>
        /// Created and bound to game-context data in InitGameContextModel, and null until then.
        /// </summary>
        protected CellCraftQueueMap _cellCraftQueueMap;

        /// <summary>
        /// These static events are shared by all instances. Enqueued, Stored and Fertilized pass
        /// the cell id with the craft id; SlotUnlocked passes the cell id with kFirstSlot.
        /// </summary>
        public static S8Event<ulong, int> OnCellCraftEnqueued = new S8Event<ulong, int>();
        public static S8Event<ulong, int> OnCellCraftStored = new S8Event<ulong, int>();
        public static S8Event<ulong, int> OnCellCraftFertilized = new S8Event<ulong, int>();
        public static S8Event<ulong, int> OnCellCraftSlotUnlocked = new S8Event<ulong, int>();

        public ICellCraftQueue CellCraftQueueForItemId(int itemId)
        {
            // Returns null, rather than throwing, when the map is not yet created or holds no
            // data.
            if(_cellCraftQueueMap == null || !_cellCraftQueueMap.HasData()) 
                return null;
            // Also null when no queue is defined for this item id.
            return _cellCraftQueueMap.GetCellCraftQueueWithItemId(itemId);
        }
        
        // retrieves the time remaining for the craft in this slot
        public long TimeRemainingUntilSlotFinishes(IUserCellCraftQueue userCraftQueue, int slotIndex, long now)
        {
            // Pure delegation; the caller supplies now, and this method does not read the clock.
            return CraftQueueManagerFactory.GetCraftQueueManager().TimeRemainingUntilSlotFinishes(userCraftQueue, slotIndex, now);
        }

        // retrieve the time remaining for each slot in this user's queue 
        public Dictionary<int, long> GetTimeRemainingForSlots(IUserCellCraftQueue userCraftQueue, long now)
        {
            return CraftQueueManagerFactory.GetCraftQueueManager().GetTimeRemainingForSlots(userCraftQueue, now);
        }

        ///////////////////////////////////////////////////////////////////////
        #region Enqueue Cell Craft

        public virtual bool CanEnqueueCellCraft(int itemId, IUserCellCraftQueue userCraftQueue, int craftId, long now)
        {
            // The base check accepts every request. Because it is virtual, a subclass can override
            // it to refuse, and EnqueueCellCraft then returns false before touching the queue.
            return true;
        }

        public bool EnqueueCellCraft(int itemId, IUserCellCraftQueue userCraftQueue, int craftId)
        {
            // This timestamp feeds only the check; the EnqueueCraft call below takes no time
            // argument.
            long now = TimeUtils.Now;
            if (!CanEnqueueCellCraft(itemId, userCraftQueue, craftId, now))
            {
                return false;
            }

            // May be null if the map is unloaded or the item has no queue; it goes to EnqueueCraft
            // as is.
            ICellCraftQueue cellCraftQueue = CellCraftQueueForItemId(itemId);
            bool success = CraftQueueManagerFactory.GetCraftQueueManager().EnqueueCraft(cellCraftQueue, userCraftQueue, CellCraftQueueChangeEventFactory.GetCellCraftQueueChangeEventFactory(), craftId);
            // The event fires only after the underlying enqueue reports success.
            if(success)
                OnCellCraftEnqueued.Invoke(userCraftQueue.CellId, craftId);
            return success;
        }
        #endregion
        ///////////////////////////////////////////////////////////////////////


        ///////////////////////////////////////////////////////////////////////
        #region Fertilize Cell Craft
        
        // Fertilize Item Favor Cost
        public int GetFertilizeFavorCost(IUserCellCraftQueue userCraftQueue, int slotIndex, long now)
        {
            // Fixed at zero, so FertilizeCellCraft always passes 0 as the favor cost.
            return 0;
        }



        // Fertilize Item Currency Cost
        public ICurrencyCost GetFertilizeCurrencyCost(IUserCellCraftQueue userCraftQueue, int slotIndex, long now)
        {
            return CraftQueueManagerFactory.GetCraftQueueManager().GetFertilizeCurrencyCost(userCraftQueue, slotIndex, now);
        }


        // Fertilize a Cell craft
        public bool CanFertilizeCellCraft(int itemId, IUserCellCraftQueue userCraftQueue, int slotIndex, long now)
        {
            // Always true. Unlike the enqueue and unlock checks it is not virtual, so a subclass
            // cannot replace it.
            return true;
        }

        public bool FertilizeCellCraft(int itemId, IUserCellCraftQueue userCraftQueue, int slotIndex)
        {
            long now = TimeUtils.Now;
            if (!CanFertilizeCellCraft(itemId, userCraftQueue, slotIndex, now))
            {
                return false;
            }

            // Both costs and the check use the same now, so the price matches the moment of the
            // request.
            int fertilizeFavorCost = GetFertilizeFavorCost(userCraftQueue, slotIndex, now);
            ICurrencyCost fertilizeCurrencyCost = GetFertilizeCurrencyCost(userCraftQueue, slotIndex, now);
            ICellCraftQueue cellCraftQueue = CellCraftQueueForItemId(itemId);
            bool success = CraftQueueManagerFactory.GetCraftQueueManager().FertilizeCraft(cellCraftQueue, 
                                                                    userCraftQueue, 
                                                                    CellCraftQueueChangeEventFactory.GetCellCraftQueueChangeEventFactory(),
                                                                    slotIndex, 
                                                                    fertilizeFavorCost, 
                                                                    fertilizeCurrencyCost);
            if(success)
            {
                // Read after a successful fertilize, so the event reports the craft found in
                // slotIndex at that point.
                IUserCraftQueueState craftState = userCraftQueue.QueuedCraftAtIndex(slotIndex);
                int craftId = craftState.CraftId;
                OnCellCraftFertilized.Invoke(userCraftQueue.CellId, craftId);
            }
            return success;
        }

        #endregion
        ///////////////////////////////////////////////////////////////////////



        ///////////////////////////////////////////////////////////////////////
        #region Store Craft Queue 
        
        public bool CanStoreCellCraft(int itemId, IUserCellCraftQueue userCraftQueue, int slotIndex, long now)
        {
            // A null user queue is the only input rejected, which keeps StoreCellCraft from
            // dereferencing null.
            if (userCraftQueue == null)
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// slotIndex defaults to kFirstSlot, which is 0.
        /// </summary>
        public bool StoreCellCraft(int itemId, IUserCellCraftQueue userCraftQueue, int slotIndex = kFirstSlot)
        {
            long now = TimeUtils.Now;
            if (!CanStoreCellCraft(itemId, userCraftQueue, slotIndex, now))
            {
                return false;
            }

            // Read before StoreCraft runs, so the stored event names the craft that was in the
            // slot when the request was made, whatever the slot holds afterward.
            int craftId = userCraftQueue.QueuedCraftAtIndex(slotIndex).CraftId;
            ICellCraftQueue cellCraftQueue = CellCraftQueueForItemId(itemId);
            bool success = CraftQueueManagerFactory.GetCraftQueueManager().StoreCraft(cellCraftQueue, userCraftQueue, CellCraftQueueChangeEventFactory.GetCellCraftQueueChangeEventFactory(), slotIndex);
            if(success)
            {
                OnCellCraftStored.Invoke(userCraftQueue.CellId, craftId);
            }
            return success;
        }
        #endregion
        ///////////////////////////////////////////////////////////////////////



        ///////////////////////////////////////////////////////////////////////
        #region Unlock Next Slot

        public int UnlockNextSlotFavorCost(int itemId, IUserCellCraftQueue userCraftQueue)
        {
            // Fixed at zero, like the fertilize favor cost.
            return 0;
        }
        
        public ICurrencyCost UnlockNextSlotCurrencyCost(int itemId, IUserCellCraftQueue userCraftQueue)
        {
            // The as cast leaves a null lookup result as null.
            var cellCraftQueue = CellCraftQueueForItemId(itemId) as ICellCraftQueue;
            return CraftQueueManagerFactory.GetCraftQueueManager().UnlockNextSlotCurrencyCost(cellCraftQueue, userCraftQueue);
        }

        public virtual bool CanUnlockNextSlot(int itemId, IUserCellCraftQueue userCraftQueue)
        {
            // Virtual hook; the base version accepts every unlock.
            return true;
        }
        
        public bool UnlockNextSlot(int itemId, IUserCellCraftQueue userCraftQueue)
        {
            if (!CanUnlockNextSlot(itemId, userCraftQueue))
            {
                return false;
            }

            ICellCraftQueue cellCraftQueue = CellCraftQueueForItemId(itemId);
            // Both costs are computed before the unlock call and passed by name to the craft queue
            // manager.
            int favorCost = UnlockNextSlotFavorCost(itemId, userCraftQueue);
            ICurrencyCost currencyCost = UnlockNextSlotCurrencyCost(itemId, userCraftQueue);
            bool success = CraftQueueManagerFactory.GetCraftQueueManager().UnlockNextSlot(cellCraftQueue: cellCraftQueue, 
                userCraftQueue: userCraftQueue, 
                changeEventFactory: CellCraftQueueChangeEventFactory.GetCellCraftQueueChangeEventFactory(), 
                favorCost: favorCost, 
                currencyCost: currencyCost);
            if(success)
                OnCellCraftSlotUnlocked.Invoke(userCraftQueue.CellId, kFirstSlot);
            return success;
        }
        #endregion
        ///////////////////////////////////////////////////////////////////////

        #region IGameContextModel members
        public void InitGameContextModel(IGameContextController gcController)
        {
            // Each call builds a fresh map, so queues loaded earlier are dropped.
            _cellCraftQueueMap = new CellCraftQueueMap();
            // Binds the map to the game-context property named by kCellCraftQueuePropertyName,
            // using the SDV cache type and a true flag.
            _cellCraftQueueMap.InitGameContextModel(
                gcController, 
                CellCraftQueueMap.kCellCraftQueuePropertyName, 
                Belsavel.Core.GameContext.CacheDataType.SDV, 
                true);
        }
        #endregion
    }
}
