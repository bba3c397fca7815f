/*
 * Change event describing a rewarded-video ad reward grant as ten flat fields, tagged 2 to 11
 * after the shared header; rewardType and rewardCode are strings and the rest are ints.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [Serializable]
    [ProtoContract]
    public class GrantRewardedVideoAdsRewardChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        /// <summary>
        /// Creates the header; the two string fields stay null until they are assigned or
        /// deserialized.
        /// </summary>
        public GrantRewardedVideoAdsRewardChangeEventMessage() { ChangeEventMessage = new ChangeEventMessage(); }

        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; set; }
        [ProtoMember(2)]
        public string rewardType;
        [ProtoMember(3)]
        public int rewardId;
        [ProtoMember(4)]
        public int quantity;
        [ProtoMember(5)]
        public int bucketId;
        [ProtoMember(6)]
        public string rewardCode;
        [ProtoMember(7)]
        public int placementId;
        [ProtoMember(8)]
        public int sequenceId;
        /// <summary>
        /// startTimestamp and rewardTime are 32-bit ints, unlike the long time values in the
        /// interstitial-ads-seen and replay-progress events.
        /// </summary>
        [ProtoMember(9)]
        public int startTimestamp;
        [ProtoMember(10)]
        public int sequenceIndex;
        [ProtoMember(11)]
        public int rewardTime;
    }
}
