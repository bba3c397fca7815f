/*
 * Protobuf message carrying a cell id, held in a nested CellChangeEventMessage, and a
 * proratedFertilizedCost value. Its ChangeEventWrapper attribute registers this type with
 * ChangeEventFactory against CellChangeEvent.
 */
using ProtoBuf;
using Belsavel.Core.Protobuf;
using Belsavel.CellBoard;
using Belsavel.Core.ChangeEvents;

namespace Belsavel.Core.ChangeEvents
{
    [ProtoContract]
    [ChangeEventWrapperAttribute(typeof(CellChangeEvent))]
    public class FertilizeBuildingChangeEventMessage : 
        ProtobufMessage,
        IChangeEvent,
        ICellChangeEvent,
        ISerializableByteArray
    {
        [ProtoMember(1, IsRequired = true)]
        public CellChangeEventMessage cellChangeEventMessage;
        
        [ProtoMember(2)]
        public int proratedFertilizedCost;
                
        /// <summary>
        /// Leaves cellChangeEventMessage null, so reading ChangeEventMessage throws until
        /// deserialization or the two-argument constructor sets it.
        /// </summary>
        public FertilizeBuildingChangeEventMessage() 
        {}

        public FertilizeBuildingChangeEventMessage(ulong cellId, int proratedFertilizedCost) : this()
        {
            this.cellChangeEventMessage = new CellChangeEventMessage(cellId);
            this.proratedFertilizedCost = proratedFertilizedCost;
        }
        
        public CellChangeEventMessage CellChangeEventMessage
        {
            get { return this.cellChangeEventMessage; }
        }
        
        /// <summary>
        /// Forwards two levels down, through the nested cell message to its header, so every
        /// instance shares the header's layout with the other cell-based messages.
        /// </summary>
        public ChangeEventMessage ChangeEventMessage
        {
            get { return this.cellChangeEventMessage.ChangeEventMessage; }
        }
    }
}
