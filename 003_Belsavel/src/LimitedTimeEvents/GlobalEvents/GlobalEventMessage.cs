using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    [Serializable]
    [ProtoContract]
    public class GlobalEventMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public object /*H2B-UNRESOLVED*/ pointMultiplierTiers;
        [ProtoMember(2)]
        public object /*H2B-UNRESOLVED*/ globalEventType;
    }
}
