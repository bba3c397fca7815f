/*
 * Describes one replay event: id and name, start and end times as longs, a minimum level, reward
 * tables, display info, payer bucket settings and three tutorial ids.
 */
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
        public int eventId;
        [ProtoMember(2)]
        public string name;
        /// <summary>
        /// Start and end are longs; the unit is fixed by whoever produces them, not by this type.
        /// </summary>
        [ProtoMember(3)]
        public long startTime;
        [ProtoMember(4)]
        public long endTime;
        [ProtoMember(5)]
        public int minLevel;
        [ProtoMember(6)]
        public ReplayEventRewardsMessage rewards;
        [ProtoMember(7)]
        public ReplayEventPerformanceTiersRewardsMessage performanceTiersRewards;
        [ProtoMember(8)]
        public ReplayEventDisplayInfoMessage displayInfo;
        [ProtoMember(9)]
        public ReplayEventPayerBucketsMessage replayEventPayerBuckets;
        [ProtoMember(10)]
        public int worldMapTutorialId;
        [ProtoMember(11)]
        public int inGameTutorialId;
        [ProtoMember(12)]
        public int giveFreeTokensTutorialId;
    }
}
