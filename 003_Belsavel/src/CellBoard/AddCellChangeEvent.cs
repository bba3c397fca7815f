/*
 * Adapts an add-cell message to the change-event, loot-condition and loot-drop interfaces.
 * Serialization, the serialization key and the loot hash prefix are forwarded to an inner
 * CellChangeEvent that holds the same message. The drop position and item id are read straight
 * from the message's own target and item fields. SetChangeEvent must run before any other member
 * is used, because both fields stay unset until then.
 */
using ProtoBuf;

using Belsavel.CellBoard;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.Loot;
using UnityEngine;

namespace Belsavel.CellBoard
{
    public class AddCellChangeEvent : IChangeEvent, IItemIdLootConditionChangeEvent, ILootDropChangeEvent, IChangeEventWrapper<AddCellChangeEventMessage>
    {
        AddCellChangeEventMessage _addCellChangeEventMessage;
        /// <summary>
        /// Created up front so SetChangeEvent can hand it the same message; it supplies the
        /// cell-id-based members shared with other cell events.
        /// </summary>
        CellChangeEvent _cellChangeEvent = new CellChangeEvent();

        public AddCellChangeEvent()
        { }

        public ChangeEventMessage ChangeEventMessage
        { 
            get 
            {
                // Throws a NullReferenceException if SetChangeEvent has not been called yet.
                return _addCellChangeEventMessage.ChangeEventMessage;
            }
        }
            
        
        public void SetChangeEvent (AddCellChangeEventMessage changeEventMessage)
        {
            _addCellChangeEventMessage = changeEventMessage;
            // The inner event must get the message too, since Serialize, Deserialize,
            // GetSerializationKey and LootHashPrefix all go through it.
            _cellChangeEvent.SetChangeEvent(changeEventMessage);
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

        public string LootHashPrefix ()
        {
            return _cellChangeEvent.LootHashPrefix();
        }
            

        public Vector3 DropPosition()
        {
            // Uses the message's target x and z with height 0 rather than looking up a registered
            // cell. The result is then converted from server to client space.
            Vector3 serverPosition = new Vector3(_addCellChangeEventMessage.targetX, 0, _addCellChangeEventMessage.targetZ);
            return CellBoardExtensions.ServerToClientVector ( serverPosition );
        }

        public int ItemId
        {
            get {
                // Taken from the message itself, whereas CellChangeEvent.ItemId asks the cell
                // registry.
                return _addCellChangeEventMessage.itemId;
            }
        }

        public int SecondaryItemId
        {
            get {
                // No secondary item for an added cell; always 0.
                return 0;
            }
        }
    };
}
