/*
 * Configures rewarded video ads for a user: app id, client token, user id, bucket and condition
 * group, view limiters, and two int-keyed dictionaries of sequences and placements.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.RewardedVideoAds
{
    [Serializable]
    [ProtoContract]
    public class RewardedVideoAdsConfigMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public string appId;
        [ProtoMember(2)]
        public string clientSecurityToken;
        [ProtoMember(3)]
        public string userId;
        [ProtoMember(4)]
        public int bucketId;
        [ProtoMember(5)]
        public int conditionGroupId;
        /// <summary>
        /// A plain list of limiters, each a video count paired with a number of seconds.
        /// </summary>
        [ProtoMember(6)]
        public List<RewardedVideoAdsLimiterMessage> limiter;
        [ProtoMember(7)]
        public RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage sequences;
        [ProtoMember(8)]
        public RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage placements;
    }
}
