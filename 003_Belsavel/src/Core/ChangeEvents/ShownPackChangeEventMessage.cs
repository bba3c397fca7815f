/*
 * Protobuf change event recording that a pack was shown, with its pack id and seen time. The
 * constructor creates the embedded ChangeEventMessage, so a new instance always has one to write
 * as required field 1.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [ProtoContract]
    [Serializable]
    public class ShownPackChangeEventMessage : ProtobufMessage, IChangeEvent, ISerializableByteArray
    {
        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; internal set; }

        [ProtoMember(2)]
        public int packId;

        [ProtoMember(3)]
        public long seenTime;

        public ShownPackChangeEventMessage()
        {
            ChangeEventMessage = new ChangeEventMessage();
        }
    }
}
