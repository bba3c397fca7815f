/*
 * A user's rewarded video state: per-sequence progress keyed by int, the timestamps of videos
 * seen, and per-placement balances keyed by int.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.RewardedVideoAds
{
    [Serializable]
    [ProtoContract]
    public class RewardedVideoAdsUserViewsMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public UserRewardedVideoAdsRewardSequenceDictionaryMessage sequences;
        [ProtoMember(2)]
        public List<int> seenVideoTimestamps;
        [ProtoMember(3)]
        public UserRewardedVideoAdsRewardPlacementDictionaryMessage placements;
    }
}
