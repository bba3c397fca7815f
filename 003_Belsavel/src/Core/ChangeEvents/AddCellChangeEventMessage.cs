/*
 * Protobuf message for an add-cell change: a cell id held in a nested CellChangeEventMessage, plus
 * target x and z coordinates, a rotation and an item id. Its ChangeEventWrapper attribute lets
 * ChangeEventFactory map instances of this type to AddCellChangeEvent when wrapping.
 */
using ProtoBuf;
using Belsavel.Core.Protobuf;
using Belsavel.CellBoard;
using Belsavel.Core.ChangeEvents;


namespace Belsavel.Core.ChangeEvents
{
    [ProtoContract]
    [ChangeEventWrapperAttribute(typeof(AddCellChangeEvent))]
    public class AddCellChangeEventMessage : 
        ProtobufMessage,
        IChangeEvent,
        ICellChangeEvent,
        ISerializableByteArray
    {       
        /// <summary>
        /// Tag 1 holds the nested cell header, and the shared ChangeEventMessage sits one level
        /// further down inside it; protobuf tag numbers identify fields on the wire, so renumbering
        /// breaks already serialized data.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public CellChangeEventMessage cellChangeEventMessage;
        
        [S8ServerDefaultValue(default(int))]
        [ProtoMember(2)]
        public int targetX;

        [S8ServerDefaultValue(default(int))]
        [ProtoMember(3)]
        public int targetZ;

        [S8ServerDefaultValue(default(int))]
        [ProtoMember(4)]
        public int targetRotation;
        
        [S8ServerDefaultValue(default(int))]
        [ProtoMember(5)]
        public int itemId;        
        
        /// <summary>
        /// Leaves cellChangeEventMessage null, so reading ChangeEventMessage throws
        /// NullReferenceException until deserialization or the five-argument constructor fills it.
        /// </summary>
        public AddCellChangeEventMessage() 
        {}

        public AddCellChangeEventMessage(ulong cellId, int x, int z, int rotation, int itemId) : this()
        {
            this.cellChangeEventMessage = new CellChangeEventMessage(cellId);
            this.targetX = x;
            this.targetZ = z;
            this.targetRotation = rotation;
            this.itemId = itemId;
        }

        public CellChangeEventMessage CellChangeEventMessage
        {
            get { return this.cellChangeEventMessage; }
        }
        
        public ChangeEventMessage ChangeEventMessage
        {
            get { return this.cellChangeEventMessage.ChangeEventMessage; }
        }
    }
}
