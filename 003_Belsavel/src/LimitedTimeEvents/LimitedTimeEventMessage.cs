/*
 * One limited time event: its id and type, start and end times as 32-bit integers, a minimum
 * level, an almost-expired threshold and a nested global event settings message.
 */
using System;
using Belsavel.Core.Protobuf;
using Belsavel.LimitedTimeEvents.GlobalEvents;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents
{
    [Serializable]
    [ProtoContract]
    public class LimitedTimeEventMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int eventId;
        [ProtoMember(2)]
        public int eventType;
        [ProtoMember(3)]
        public int startTime;
        [ProtoMember(4)]
        public int endTime;
        [ProtoMember(5)]
        public int minLevel;
        [ProtoMember(6)]
        public int almostExpiredThreshold;
        [ProtoMember(7)]
        public GlobalEventMessage globalEventMessage;
    }
}
