/*
 * A protobuf message of one criterion: id, type, a string value, a value type and a negated flag,
 * as fields 1 to 5.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core
{
    [Serializable]
    [ProtoContract]
    public class CriterionMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int id;
        [ProtoMember(2)]
        public int type;
        [ProtoMember(3)]
        public string value;
        [ProtoMember(4)]
        public int valueType;
        [ProtoMember(5)]
        public bool negated;
    }
}
