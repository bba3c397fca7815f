/*
 * Holds the process-wide ICellCraftQueueManager. GetCellCraftQueueManager returns an override set
 * through SetCellCraftQueueManager, or else lazily creates and caches one CellCraftQueueManager.
 * The default lives in its own field, so setting null later falls back to that same cached
 * instance, not a new one.
 */
using Belsavel.Currency;
using Belsavel.Core;

namespace Belsavel.CellBoard
{
	public static class CellCraftQueueManagerFactory {
        static ICellCraftQueueManager _cellCraftQueueManagerInstance;
        static ICellCraftQueueManager _defaultCellCraftQueueManager;
        
        public static ICellCraftQueueManager GetCellCraftQueueManager()
        {
            if (_cellCraftQueueManagerInstance == null)
            {
                _cellCraftQueueManagerInstance = GetDefaultCellCraftQueueManager();
            }
            return _cellCraftQueueManagerInstance;
        }

        static ICellCraftQueueManager GetDefaultCellCraftQueueManager()
        {
            if (_defaultCellCraftQueueManager == null)
            {
                _defaultCellCraftQueueManager = new CellCraftQueueManager();
            }
            return _defaultCellCraftQueueManager;
        }
        
        public static void SetCellCraftQueueManager(ICellCraftQueueManager cellCraftQueueManager)
        {
            // No null check: null is accepted and acts as a reset to the cached default.
            _cellCraftQueueManagerInstance = cellCraftQueueManager;
        }
	}	
}
