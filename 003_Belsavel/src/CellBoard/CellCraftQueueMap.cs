/*
 * Caches cell craft queue definitions from game-context data, keyed by item id. Each data update
 * rebuilds the dictionary from scratch, and lookups return null for unknown ids.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Loot;



namespace Belsavel.CellBoard
{
    public class CellCraftQueueMap : GameContextModel<CellCraftQueueListMessage>
    {
        public const string kCellCraftQueuePropertyName = "CellCraftQueueMap";
        
        // cell craft queues keyed off of their item's id 
        Dictionary<int, CellCraftQueue> _cellCraftQueueItemIdMap = new Dictionary<int, CellCraftQueue>();

        public CellCraftQueue GetCellCraftQueueWithItemId(int itemId)
        {
            // GetValueOrDefault yields null for an absent id instead of throwing.
            return _cellCraftQueueItemIdMap.GetValueOrDefault(itemId);
        }

        protected override void HandleDataUpdated(CellCraftQueueListMessage data)
        {
            // Clearing first means null data leaves an empty map, not stale entries.
            _cellCraftQueueItemIdMap.Clear();
            if(data == null || data.values == null) return;
            
            for (var i = 0; i < data.values.Length; ++i) 
            {
                var cellCraftQueueMessage = data.values[i];
                CellCraftQueue cellCraftQueue = new CellCraftQueue(cellCraftQueueMessage);
                // Indexer assignment lets a later message with the same item id replace an earlier
                // one, where Add would throw.
                _cellCraftQueueItemIdMap[cellCraftQueueMessage.itemId] = cellCraftQueue;
            }
        }
    }
}
