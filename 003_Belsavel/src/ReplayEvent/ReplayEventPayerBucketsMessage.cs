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
        public int winMultiplier;
        [ProtoMember(2)]
        public int loseMultiplier;
    }
}
