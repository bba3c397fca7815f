/*
 * Change event marking that an interstitial ad was seen; it has no payload field of its own, only
 * the shared header.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [Serializable]
    [ProtoContract]
    public class InterstitialAdsSeenChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; set; }

        public InterstitialAdsSeenChangeEventMessage()
        {
            ChangeEventMessage = new ChangeEventMessage();
        }

        /// <summary>
        /// Stores the seen time in the header's time field instead of a separate member; the
        /// chained constructor creates that header first.
        /// </summary>
        public InterstitialAdsSeenChangeEventMessage(long lastSeenTimestamp) : this()
        {
            ChangeEventMessage.time = lastSeenTimestamp;
        }
    }
}
