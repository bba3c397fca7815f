/*
 * Holds one process-wide ICraftQueueChangeEventFactory, which the cell craft queue manager hands
 * to the craft queue manager for each enqueue, fertilize, store and unlock call. Until a
 * replacement is set, the getter lazily falls back to a single cached
 * DefaultCellCraftQueueChangeEventFactory.
 */
using Belsavel.Currency;
using Belsavel.CraftQueue;
using Belsavel.Core.ChangeEvents;

namespace Belsavel.CellBoard
{
	public static class CellCraftQueueChangeEventFactory {
        static ICraftQueueChangeEventFactory _cellCraftQueueChangeEventFactoryInstance;
        static ICraftQueueChangeEventFactory _defaultCellCraftQueueChangeEventFactoryInstance;
        
        public static ICraftQueueChangeEventFactory GetCellCraftQueueChangeEventFactory()
        {
            if (_cellCraftQueueChangeEventFactoryInstance == null)
            {
                // The default is copied into the override field, so later gets skip the default
                // lookup until the setter replaces it.
                _cellCraftQueueChangeEventFactoryInstance = GetDefaultCellCraftQueueChangeEventFactory();
            }
            return _cellCraftQueueChangeEventFactoryInstance;
        }

        static ICraftQueueChangeEventFactory GetDefaultCellCraftQueueChangeEventFactory()
        {
            if (_defaultCellCraftQueueChangeEventFactoryInstance == null)
            {
                _defaultCellCraftQueueChangeEventFactoryInstance = new DefaultCellCraftQueueChangeEventFactory();
            }
            return _defaultCellCraftQueueChangeEventFactoryInstance;
        }
        
        public static void SetCellCraftQueueChangeEventFactory(ICraftQueueChangeEventFactory cellCraftQueueChangeEventFactoryInstance)
        {
            // Passing null clears the override, so the next get returns the same cached default
            // instance again.
            _cellCraftQueueChangeEventFactoryInstance = cellCraftQueueChangeEventFactoryInstance;
        }
	}	
}
