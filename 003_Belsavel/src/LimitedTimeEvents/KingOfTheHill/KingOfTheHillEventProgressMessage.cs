/*
 * Progress in one King of the Hill event: the promotion event, bracket and world ids, a
 * dialog-seen flag, enthronement and dethronement times as 64-bit values, the user info of whoever
 * dethroned the player, the last beaten level and a point count.
 */
using System;
using Belsavel.Core.Protobuf;
using Belsavel.Social;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
    [Serializable]
    [ProtoContract]
    public class KingOfTheHillEventProgressMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int promotionEventId;
        [ProtoMember(2)]
        public int bracketId;
        [ProtoMember(3)]
        public int dialogSeenFlag;
        [ProtoMember(4)]
        public long enthronementTime;
        [ProtoMember(5)]
        public long dethronementTime;
        [ProtoMember(6)]
        public ForeignUserInfoMessage dethronedByUserInfo;
        [ProtoMember(7)]
        public int lastBeatenLevel;
        [ProtoMember(8)]
        public int points;
        [ProtoMember(9)]
        public int worldId;
    }
}
