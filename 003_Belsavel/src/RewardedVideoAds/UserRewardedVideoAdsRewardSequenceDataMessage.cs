/*
 * A user's progress in one sequence: when it started, as an int timestamp, and the last index
 * reached.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.RewardedVideoAds
{
    [Serializable]
    [ProtoContract]
    public class UserRewardedVideoAdsRewardSequenceDataMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int startTimestamp;
        [ProtoMember(2)]
        public int lastSequenceIndex;
    }
}
