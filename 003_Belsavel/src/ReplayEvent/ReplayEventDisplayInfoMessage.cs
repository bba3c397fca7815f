using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.ReplayEvent
{
    [Serializable]
    [ProtoContract]
    public class ReplayEventDisplayInfoMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public object /*H2B-UNRESOLVED*/ iconNames;
        [ProtoMember(2)]
        public object /*H2B-UNRESOLVED*/ displayStrings;
        [ProtoMember(3)]
        public ReplayEventDisplayInfoHelpListMessage leaderboardInfo;
        [ProtoMember(4)]
        public ReplayEventDisplayInfoHelpListMessage tokenInfo;
        [ProtoMember(5)]
        public object /*H2B-UNRESOLVED*/ images;
    }
}
