using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    [Serializable]
    [ProtoContract]
    public class GlobalEventProgressMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public object /*H2B-UNRESOLVED*/ rank;
        [ProtoMember(2)]
        public object /*H2B-UNRESOLVED*/ communityPoints;
        [ProtoMember(3)]
        public object /*H2B-UNRESOLVED*/ rewardedPoints;
        [ProtoMember(4)]
        public object /*H2B-UNRESOLVED*/ points;
        [ProtoMember(5)]
        public object /*H2B-UNRESOLVED*/ teamId;
        [ProtoMember(6)]
        public object /*H2B-UNRESOLVED*/ bracketId;
        [ProtoMember(7)]
        public object /*H2B-UNRESOLVED*/ promotionEventId;
    }
}
