/*
 * Change event that suppresses interstitial ads for one placement, an int stored as field 2 after
 * the shared header.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [Serializable]
    [ProtoContract]
    public class SuppressInterstitialAdsChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; set; }
        [ProtoMember(2)]
        public int Placement;

        public SuppressInterstitialAdsChangeEventMessage()
        {
            ChangeEventMessage = new ChangeEventMessage();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the header exists before Placement is set.
        /// </summary>
        public SuppressInterstitialAdsChangeEventMessage(int placement) : this()
        {
            Placement = placement;
        }
    }
}
