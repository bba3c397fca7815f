using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.ReplayEvent
{
    [Serializable]
    [ProtoContract]
    public class ReplayEventPayerBucketsMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public object /*H2B-UNRESOLVED*/ winMultiplier;
        [ProtoMember(2)]
        public object /*H2B-UNRESOLVED*/ loseMultiplier;
    }
}
