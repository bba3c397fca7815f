/*
 * Links one ad placement, within a bucket, to the reward sequence it uses, with a view cap for
 * that placement.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.RewardedVideoAds
{
    [Serializable]
    [ProtoContract]
    public class RewardedVideoAdsRewardPlacementToSequenceMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int bucketId;
        [ProtoMember(2)]
        public int placementId;
        [ProtoMember(3)]
        public int sequenceId;
        [ProtoMember(4)]
        public int viewCap;
    }
}
