using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.ReplayEvent
{
    [Serializable]
    [ProtoContract]
    public class ReplayEventProgressLeaderboardMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public object /*H2B-UNRESOLVED*/ hallOfFameList;
        [ProtoMember(2)]
        public object /*H2B-UNRESOLVED*/ bucketedList;
        [ProtoMember(3)]
        public object /*H2B-UNRESOLVED*/ friendsList;
    }
}
