using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    [Serializable]
    [ProtoContract]
    public class GlobalEventLeaderboardTeamMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public object /*H2B-UNRESOLVED*/ points;
        [ProtoMember(2)]
        public object /*H2B-UNRESOLVED*/ teamColor;
        [ProtoMember(3)]
        public object /*H2B-UNRESOLVED*/ name;
        [ProtoMember(4)]
        public object /*H2B-UNRESOLVED*/ teamId;
        [ProtoMember(5)]
        public object /*H2B-UNRESOLVED*/ ticker;
    }
}
