/*
 * A reward sequence: its id, a cooldown value, and a list of entries, each naming its own sequence
 * index.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.RewardedVideoAds
{
    [Serializable]
    [ProtoContract]
    public class RewardedVideoAdsRewardSequenceMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int sequenceId;
        [ProtoMember(2)]
        public int cooldown;
        [ProtoMember(3)]
        public List<RewardedVideoAdsRewardSequenceEntryMessage> rewards;
    }
}
