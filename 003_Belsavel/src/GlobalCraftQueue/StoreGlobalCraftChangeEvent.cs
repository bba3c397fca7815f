/*
 * Wraps a store message so it can serve as a change event, a byte-serializable payload and a loot
 * drop source that exposes craft and queue ids for loot conditions. Every member reads the message
 * given by SetChangeEvent or delegates to it, so that call must come first. Loot logic derives a
 * hash prefix from the message fields. It finds the drop position from the board cell tied to the
 * message's queue.
 */
using UnityEngine;

using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.CraftQueue;
using Belsavel.Loot;

namespace Belsavel.GlobalCraftQueue
{
    public class StoreGlobalCraftChangeEvent : IChangeEvent, ISerializableByteArray, ICraftIdLootConditionChangeEvent, IGlobalCraftQueueIdLootConditionChangeEvent, ILootDropChangeEvent, IChangeEventWrapper<StoreGlobalCraftChangeEventMessage>
    {
        private StoreGlobalCraftChangeEventMessage _storeGlobalCraftChangeEventMessage;

        public StoreGlobalCraftChangeEvent()
        {
        }

        public ChangeEventMessage ChangeEventMessage
        {
            get
            {
                return _storeGlobalCraftChangeEventMessage.ChangeEventMessage;
            }
        }

        public void SetChangeEvent(StoreGlobalCraftChangeEventMessage changeEventMessage)
        {
            _storeGlobalCraftChangeEventMessage = changeEventMessage;
        }

        // -- ISerializableByteArray

        public byte[] Serialize()
        {
            return _storeGlobalCraftChangeEventMessage.Serialize();
        }

        public void Deserialize(byte[] message)
        {
            _storeGlobalCraftChangeEventMessage.Deserialize(message);
        }

        public string GetSerializationKey()
        {
            return _storeGlobalCraftChangeEventMessage.GetSerializationKey();
        }

        // -- ILootDropChangeEvent

        public string LootHashPrefix()
        {
            // Version, time, queue id, craft id and slot index are turned into decimal strings and
            // joined with no separator, and the runtime type name is added last. For example,
            // version 2, time 500, queue 7, craft 3 and slot 0 give "2500730" followed by that
            // name.
            return this.ChangeEventMessage.version.ToString() + this.ChangeEventMessage.time.ToString() + _storeGlobalCraftChangeEventMessage.craftQueueId.ToString() + _storeGlobalCraftChangeEventMessage.craftId.ToString() + _storeGlobalCraftChangeEventMessage.slotIndex.ToString() + EventName();
        }

        public string EventName()
        {
            return _storeGlobalCraftChangeEventMessage.GetType().Name;
        }

        public Vector3 DropPosition()
        {
            int globalCraftQueueId = _storeGlobalCraftChangeEventMessage.craftQueueId;
            // The queue id is resolved to a cell id by the global craft queue manager, and the
            // cell is then fetched from the board.
            ulong cellId = GlobalCraftQueueManagerFactory.GetGlobalCraftQueueManager().GetCellIdForGlobalCraftQueueId(globalCraftQueueId);
            Belsavel.CellBoard.Cell sourceCell = Belsavel.CellBoard.Cell.GetCellWithCellId(cellId);

            if (sourceCell != null)
            {
                return sourceCell.Position;
            }

            // Without a matching cell, the drop lands at Vector3.zero.
            return Vector3.zero;
        }

        // -- ICraftIdLootConditionChangeEvent

        public int CraftId
        {
            get
            {
                return _storeGlobalCraftChangeEventMessage.craftId;
            }
        }

        // -- IGlobalCraftQueueIdLootConditionChangeEvent

        public int GlobalCraftQueueId
        {
            get
            {
                // Exposes the queue id stored in the message for loot conditions that filter by
                // global craft queue.
                return _storeGlobalCraftChangeEventMessage.craftQueueId;
            }
        }
    }
}
