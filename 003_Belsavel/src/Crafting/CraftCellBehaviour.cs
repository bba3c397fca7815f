using Belsavel.CellBoard;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Crafting
{
    /// <summary>
    /// On a board cell that makes crafts: starts, fertilizes and harvests the crafts of the cell's
    /// queue through the cell craft queue manager.
    /// </summary>
    [RequireComponent(typeof(Cell))]
    public class CraftCellBehaviour : MonoBehaviour
    {
        private Cell _cell;
        private UserCellCraftQueue _userCraftQueue;

        private Cell Cell
        {
            get { return _cell != null ? _cell : (_cell = GetComponent<Cell>()); }
        }

        public IUserCellCraftQueue UserCraftQueue
        {
            get
            {
                if (_userCraftQueue == null || _userCraftQueue.CellId != Cell.CellId)
                {
                    _userCraftQueue = new UserCellCraftQueue(new UserCellCraftQueueMessage(), Cell.CellId);
                }
                return _userCraftQueue;
            }
        }

        public bool StartCraft(int craftId)
        {
            return CellCraftQueueManagerFactory.GetCellCraftQueueManager().EnqueueCellCraft(Cell.ItemId, UserCraftQueue, craftId);
        }

        /// <summary>Finishes the craft in the first slot at once.</summary>
        public bool Fertilize()
        {
            return UserCraftQueue.QueuedCraftCount > 0 &&
                CellCraftQueueManagerFactory.GetCellCraftQueueManager().FertilizeCellCraft(Cell.ItemId, UserCraftQueue, 0);
        }

        /// <summary>Stores the product of the first slot when that craft is done.</summary>
        public bool HarvestCraft()
        {
            if (UserCraftQueue.QueuedCraftCount == 0)
            {
                return false;
            }
            var manager = CellCraftQueueManagerFactory.GetCellCraftQueueManager();
            if (manager.TimeRemainingUntilSlotFinishes(UserCraftQueue, 0, TimeUtils.Now) > 0)
            {
                return false;
            }
            return manager.StoreCellCraft(Cell.ItemId, UserCraftQueue, 0);
        }
    }
}
