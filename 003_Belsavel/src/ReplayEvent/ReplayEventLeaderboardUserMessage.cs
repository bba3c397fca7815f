using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.ReplayEvent
{
    [Serializable]
    [ProtoContract]
    public class ReplayEventLeaderboardUserMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public object /*H2B-UNRESOLVED*/ lifetimeLeague;
        [ProtoMember(2)]
        public object /*H2B-UNRESOLVED*/ lifetimeProgress;
        [ProtoMember(3)]
        public int progress;
        [ProtoMember(4)]
        public int level;
        [ProtoMember(5)]
        public string name;
        [ProtoMember(6)]
        public int userId;
        [ProtoMember(7)]
        public int league;
        [ProtoMember(8)]
        public object /*H2B-UNRESOLVED*/ fbuid;
    }
}
