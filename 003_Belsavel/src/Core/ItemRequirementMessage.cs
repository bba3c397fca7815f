/*
 * Protobuf message for one item requirement: the item id, the count needed and the count already
 * fulfilled, under tags 1 to 3.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core
{
    [Serializable]
    [ProtoContract]
    public class ItemRequirementMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int itemId;
        [ProtoMember(2)]
        public int requiredCount;
        [ProtoMember(3)]
        public int fulfilledCount;
    }
}
