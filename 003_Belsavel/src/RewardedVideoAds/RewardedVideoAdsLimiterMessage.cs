/*
 * Pairs a count of videos with a span in seconds, one limiter entry.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.RewardedVideoAds
{
    [Serializable]
    [ProtoContract]
    public class RewardedVideoAdsLimiterMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int videos;
        [ProtoMember(2)]
        public int seconds;
    }
}
