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

        public InterstitialAdsSeenChangeEventMessage() {}

        public InterstitialAdsSeenChangeEventMessage(long lastSeenTimestamp) : this()
        {
            ChangeEventMessage = new ChangeEventMessage();
            ChangeEventMessage.time = lastSeenTimestamp;
        }
    }
}
