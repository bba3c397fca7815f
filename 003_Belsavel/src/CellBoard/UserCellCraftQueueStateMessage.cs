/*
 * One entry in a user's cell craft queue: a craft id and its raw state number.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.CellBoard
{
    [Serializable]
    [ProtoContract]
    public class UserCellCraftQueueStateMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int craftId;
        [ProtoMember(2)]
        public int _state;
    }
}
