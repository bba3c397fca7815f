/*
 * Adapts an upgrade-cell message to the loot interfaces by pairing it with a generic
 * CellChangeEvent. SetChangeEvent must come first: it stores the message and also feeds the inner
 * wrapper. Serialization, the serialization key, the loot hash prefix and the drop position are
 * delegated to that wrapper, while ItemId and the header are read from the stored message.
 */
using Belsavel.CellBoard;
using Belsavel.Loot;
using UnityEngine;

namespace Belsavel.Core.ChangeEvents
{
    /// <summary>
    /// Wraps an upgrade message for the loot system: serialization and the loot hash go through
    /// the generic cell wrapper, the item is the one the cell is upgraded to.
    /// </summary>
    public class UpgradeCellChangeEvent : IChangeEvent, IItemIdLootConditionChangeEvent, ILootDropChangeEvent, IChangeEventWrapper<UpgradeCellChangeEventMessage>
    {
        private UpgradeCellChangeEventMessage _upgradeCellChangeEventMessage;
        /// <summary>
        /// Inner wrapper created once with the instance and re-pointed by every SetChangeEvent
        /// call.
        /// </summary>
        private readonly CellChangeEvent _cellChangeEvent = new CellChangeEvent();

        public ChangeEventMessage ChangeEventMessage
        {
            get { return _upgradeCellChangeEventMessage.ChangeEventMessage; }
        }

        public void SetChangeEvent(UpgradeCellChangeEventMessage changeEvent)
        {
            _upgradeCellChangeEventMessage = changeEvent;
            // Feeding the wrapper here keeps serialization and loot lookups in step with the
            // stored message.
            _cellChangeEvent.SetChangeEvent(changeEvent);
        }

        public byte[] Serialize()
        {
            return _cellChangeEvent.Serialize();
        }

        public void Deserialize(byte[] message)
        {
            _cellChangeEvent.Deserialize(message);
        }

        public string GetSerializationKey()
        {
            return _cellChangeEvent.GetSerializationKey();
        }

        public string LootHashPrefix()
        {
            return _cellChangeEvent.LootHashPrefix();
        }

        public Vector3 DropPosition()
        {
            return _cellChangeEvent.DropPosition();
        }

        /// <summary>
        /// ItemId and ChangeEventMessage read only the message passed to SetChangeEvent, so that
        /// call must come before either of them.
        /// </summary>
        public int ItemId
        {
            get { return _upgradeCellChangeEventMessage.newItemId; }
        }

        /// <summary>
        /// Always 0, because an upgrade carries no second item id.
        /// </summary>
        public int SecondaryItemId
        {
            get { return 0; }
        }
    }
}
