/*
 * Wraps a fertilize message so it can serve as a change event, a byte-serializable payload and a
 * loot source. SetChangeEvent must supply the message before any other member is used, because
 * every member reads it or delegates to it. For loot, it builds a hash prefix from the event's
 * version, time, queue, craft and slot fields. It places drops at the board cell linked to the
 * message's craft queue.
 */
using UnityEngine;

using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.CraftQueue;
using Belsavel.Loot;

namespace Belsavel.GlobalCraftQueue
{
    public class FertilizeGlobalCraftChangeEvent : IChangeEvent, ISerializableByteArray, ICraftIdLootConditionChangeEvent, ILootDropChangeEvent, IChangeEventWrapper<FertilizeGlobalCraftChangeEventMessage>
    {
        private FertilizeGlobalCraftChangeEventMessage _fertilizeGlobalCraftChangeEventMessage;

        public FertilizeGlobalCraftChangeEvent()
        {
        }

        public ChangeEventMessage ChangeEventMessage
        {
            get
            {
                return _fertilizeGlobalCraftChangeEventMessage.ChangeEventMessage;
            }
        }

        public void SetChangeEvent(FertilizeGlobalCraftChangeEventMessage changeEventMessage)
        {
            _fertilizeGlobalCraftChangeEventMessage = changeEventMessage;
        }

        // -- ISerializableByteArray

        public byte[] Serialize()
        {
            return _fertilizeGlobalCraftChangeEventMessage.Serialize();
        }

        public void Deserialize(byte[] message)
        {
            _fertilizeGlobalCraftChangeEventMessage.Deserialize(message);
        }

        public string GetSerializationKey()
        {
            return _fertilizeGlobalCraftChangeEventMessage.GetSerializationKey();
        }

        // -- ILootDropChangeEvent

        public string LootHashPrefix()
        {
            // Each field is written as a decimal string and joined with no separator, then the
            // message's runtime type name is added. For example, version 1, time 90, queue 4,
            // craft 12 and slot 2 start the prefix with "19041 22" minus the space, i.e.
            // "1904122".
            return this.ChangeEventMessage.version.ToString() + this.ChangeEventMessage.time.ToString() + _fertilizeGlobalCraftChangeEventMessage.craftQueueId.ToString() + _fertilizeGlobalCraftChangeEventMessage.craftId.ToString() + _fertilizeGlobalCraftChangeEventMessage.slotIndex.ToString() + EventName();
        }

        public string EventName()
        {
            return _fertilizeGlobalCraftChangeEventMessage.GetType().Name;
        }

        public Vector3 DropPosition()
        {
            int globalCraftQueueId = _fertilizeGlobalCraftChangeEventMessage.craftQueueId;
            // The queue id is mapped to a board cell id by the global craft queue manager, and
            // that cell is then looked up.
            ulong cellId = GlobalCraftQueueManagerFactory.GetGlobalCraftQueueManager().GetCellIdForGlobalCraftQueueId(globalCraftQueueId);
            Belsavel.CellBoard.Cell sourceCell = Belsavel.CellBoard.Cell.GetCellWithCellId(cellId);

            if (sourceCell != null)
            {
                return sourceCell.Position;
            }

            // When no cell matches, the drop falls back to the world origin.
            return Vector3.zero;
        }

		// -- ICraftIdLootConditionChangeEvent

		public int CraftId
		{
			get
			{
				return _fertilizeGlobalCraftChangeEventMessage.craftId;
			}
		}
    }
}
