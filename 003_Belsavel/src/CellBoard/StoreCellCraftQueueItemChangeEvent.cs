/*
 * Wraps a store-craft change event message so it can serve as a cell change event, be serialized,
 * and drive loot drops and craft-id loot conditions. SetChangeEvent must be called first: it
 * stores the message and builds an inner CellChangeEvent, which serialization and the loot hash
 * prefix both go through. Before that call both fields are null.
 */
using Belsavel.CraftQueue;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core;
using Belsavel.Core.MessageProcessors;
using Belsavel.Loot;
using Belsavel.Items;
using Belsavel.DynEnum;
using Belsavel.Core.Protobuf;

using UnityEngine;


namespace Belsavel.CellBoard 
{		
	public class StoreCellCraftQueueItemChangeEvent : 
		IChangeEvent, 
		ISerializableByteArray,
		ICellChangeEvent,
		ICraftIdLootConditionChangeEvent,
        ILootDropChangeEvent,
		IChangeEventWrapper<StoreCellCraftQueueItemChangeEventMessage>
	{
        private StoreCellCraftQueueItemChangeEventMessage _storeCellCraftQueueChangeEventMessage;
		private CellChangeEvent _cellChangeEvent;

		/// <summary>
		/// Leaves both fields unset; SetChangeEvent supplies them.
		/// </summary>
		public StoreCellCraftQueueItemChangeEvent()
        {
		}
		
		public ChangeEventMessage ChangeEventMessage
		{
			get
			{
				return _storeCellCraftQueueChangeEventMessage.ChangeEventMessage;	
			}
		}
		
		public CellChangeEventMessage CellChangeEventMessage
		{
			get
			{
				return _storeCellCraftQueueChangeEventMessage.CellChangeEventMessage;	
			}
		}
		
		public void SetChangeEvent(StoreCellCraftQueueItemChangeEventMessage changeEventMessage)
		{
            _storeCellCraftQueueChangeEventMessage = changeEventMessage;
			// A new inner event is built on each call, so repeated calls rebind both fields to the
			// latest message.
			_cellChangeEvent = new CellChangeEvent();
			_cellChangeEvent.SetChangeEvent(changeEventMessage);
		}
		
		#region ISerializableByteArray members
		
		public byte[] Serialize()
		{
			// The inner cell event, built in SetChangeEvent from the same message, handles all of
			// the serialization.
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
		
		#endregion
		
		//Loot tracking
		public string LootHashPrefix()
		{
            // The key is the cell prefix followed by the craft id and slot index with no
            // separator. For example, craft 12 in slot 3 appends "123", the same as craft 1 in
            // slot 23.
            return string.Format("{0}{1}{2}", 
				_cellChangeEvent.LootHashPrefix(), 
				_storeCellCraftQueueChangeEventMessage.craftId.ToString(), 
				_storeCellCraftQueueChangeEventMessage.slotIndex.ToString());
		}
        
        // Used to figure out fb staking for loot.
        public string EventName()
        {
            // Returns the runtime type name of the wrapped message.
            return _storeCellCraftQueueChangeEventMessage.GetType().Name;
        }
        
        public Vector3 DropPosition()
		{
            ulong cellId = _storeCellCraftQueueChangeEventMessage.cellChangeEventMessage.cellId;
			Cell pCell = Cell.GetCellWithCellId(cellId);
			// Falls back to the world origin when no cell has this id.
			if(pCell != null)
			{
				return pCell.Position;
			}
			return Vector3.zero;
		}
        
        #region ICraftIdLootConditionChangeEvent Members

        public int CraftId
        {
            get
            {
                return _storeCellCraftQueueChangeEventMessage.craftId;
            }
        }

        #endregion
	}
}
