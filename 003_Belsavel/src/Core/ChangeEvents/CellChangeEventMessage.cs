/*
 * Protobuf message that pairs a ChangeEventMessage header with the id of the cell it concerns; the
 * AddCell and FertilizeBuilding messages embed it at tag 1.
 */
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
    [ProtoContract]
    public class CellChangeEventMessage : 
        ProtobufMessage,
        IChangeEvent,
        ISerializableByteArray
    {
        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; internal set; }
                
        [ProtoMember(2)]
        public ulong cellId;
        
        /// <summary>
        /// Leaves ChangeEventMessage null; only the cellId constructor creates it.
        /// </summary>
        public CellChangeEventMessage()
        {}
        
        public CellChangeEventMessage(ulong cellId): this()
        {
            this.ChangeEventMessage = new ChangeEventMessage();
            this.cellId = cellId;
        }
    }
}
