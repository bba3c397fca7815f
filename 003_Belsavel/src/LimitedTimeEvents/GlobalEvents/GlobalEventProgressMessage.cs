/*
 * Progress in one global event: the promotion event, bracket and team it belongs to; own, rewarded
 * and community point totals as 64-bit values; and a rank.
 */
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
        public int promotionEventId;
        [ProtoMember(2)]
        public int bracketId;
        [ProtoMember(3)]
        public int teamId;
        [ProtoMember(4)]
        public long points;
        [ProtoMember(5)]
        public long rewardedPoints;
        [ProtoMember(6)]
        public long communityPoints;
        [ProtoMember(7)]
        public int rank;
    }
}
