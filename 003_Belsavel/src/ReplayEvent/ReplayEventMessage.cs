using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.ReplayEvent
{
    [Serializable]
    [ProtoContract]
    public class ReplayEventMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public object /*H2B-UNRESOLVED*/ giveFreeTokensTutorialId;
        [ProtoMember(2)]
        public object /*H2B-UNRESOLVED*/ inGameTutorialId;
        [ProtoMember(3)]
        public object /*H2B-UNRESOLVED*/ worldMapTutorialId;
        [ProtoMember(4)]
        public ReplayEventPayerBucketsMessage replayEventPayerBuckets;
        [ProtoMember(5)]
        public object /*H2B-UNRESOLVED*/ displayInfo;
        [ProtoMember(6)]
        public object /*H2B-UNRESOLVED*/ performanceTiersRewards;
        [ProtoMember(7)]
        public object /*H2B-UNRESOLVED*/ rewards;
        [ProtoMember(8)]
        public object /*H2B-UNRESOLVED*/ minLevel;
        [ProtoMember(9)]
        public object /*H2B-UNRESOLVED*/ endTime;
        [ProtoMember(10)]
        public object /*H2B-UNRESOLVED*/ startTime;
        [ProtoMember(11)]
        public object /*H2B-UNRESOLVED*/ name;
        [ProtoMember(12)]
        public object /*H2B-UNRESOLVED*/ eventId;
    }
}
