/*
 * Adapts any cell-level message (ICellChangeEvent) to the change-event and loot interfaces. It
 * keeps the message twice: as IChangeEvent for serialization, and as its CellChangeEventMessage
 * for the cell id and header. The loot-related members look up the live Cell through
 * CellRegistry.Instance on every call. When no cell is found they fall back to zero values. The
 * same source also declares ChangeEventWrapperAttribute, which message classes use to name the
 * adapter type that wraps them.
 */
using System;

using ProtoBuf;

using Belsavel.CellBoard;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.Loot;
using UnityEngine;

namespace Belsavel.CellBoard
{
    public class CellChangeEvent : IChangeEvent, IItemIdLootConditionChangeEvent, ILootDropChangeEvent, IChangeEventWrapper<ICellChangeEvent>
    {
        /// <summary>
        /// The same object passed to SetChangeEvent. Every serialization call is delegated to it.
        /// </summary>
        IChangeEvent _changeEvent;
        CellChangeEventMessage _cellChangeEventMessage;

        public CellChangeEvent()
        { }

        public UInt64 CellId
        {
            get
            { 
                return _cellChangeEventMessage.cellId;
            }
        }
 
        public ChangeEventMessage ChangeEventMessage
        { 
            get 
            {
                return _cellChangeEventMessage.ChangeEventMessage;
            }
        }
            
        
        public void SetChangeEvent (ICellChangeEvent cellChangeEvent)
        {
            _changeEvent = cellChangeEvent;
            // Cached so CellId and ChangeEventMessage do not need to go back through the
            // interface. Both stay null until this method runs.
            _cellChangeEventMessage = cellChangeEvent.CellChangeEventMessage;
        }
         
        public byte[] Serialize()
        {
            return _changeEvent.Serialize();
        }

        public void Deserialize(byte[] message)
        {
            _changeEvent.Deserialize(message);
        }

        public string GetSerializationKey()
        {
            return _changeEvent.GetSerializationKey();
        }

        public string LootHashPrefix ()
        {
            // Joins version, time, cell id and the runtime type name with no separator. For
            // example, version 3, time 1700, cell 42 gives "3170042CellChangeEvent".
            return ChangeEventMessage.version.ToString()
            + ChangeEventMessage.time.ToString()
            + CellId.ToString()
            + GetType().Name;
        }

        public Vector3 DropPosition()
        {
            // Looked up fresh on each call, so the result follows the cell's current transform.
            Cell cell = CellRegistry.Instance.GetCellById(CellId);
            if ( cell != null)
                return cell.transform.position;
            // Falls back to the world origin when the cell is not registered.
            return Vector3.zero;
        }

        public int ItemId
        {
            get {
                Cell cell = CellRegistry.Instance.GetCellById(CellId);
                // Unregistered cell yields item id 0.
                if ( cell == null )
                    return 0;
                return cell.ItemId;
            }
        }

        public int SecondaryItemId
        {
            get {
                Cell cell = CellRegistry.Instance.GetCellById(CellId);
                if ( cell == null )
                    return 0;

                // Precedence is secondaryItemId, then craftId, then 0. For example,
                // secondaryItemId 0 and craftId 7 returns 7.
                if (cell.CellInfo.BaseCell.secondaryItemId > 0)
                    return cell.CellInfo.BaseCell.secondaryItemId;

                if (cell.CellInfo.BaseCell.craftId > 0)
                    return cell.CellInfo.BaseCell.craftId;

                return 0;

            }
        }
    };
}

namespace Belsavel.Core.ChangeEvents
{
    /// <summary>
    /// Placed on message classes to record which adapter type wraps them. The type is stored as
    /// given and is read-only from outside.
    /// </summary>
    public class ChangeEventWrapperAttribute : Attribute
    {
        public ChangeEventWrapperAttribute(Type type)
        {
            WrapperType = type;
        }

        public Type WrapperType { get; private set; }
    }
}
