using System;
using ProtoBuf;

namespace Belsavel.Core.Protobuf
{
    /// <summary>
    /// A message that carries another message as bytes together with that message's full type
    /// name, so lists can hold messages of different types (see GetContainedMessage).
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class SelfDescribingProtobufMessage : ProtobufMessage
    {
        [ProtoMember(1)] public string messageType;
        [ProtoMember(2)] public byte[] messageData;

        public SelfDescribingProtobufMessage()
        {
        }

        public SelfDescribingProtobufMessage(ISerializableByteArray message)
        {
            messageType = message.GetType().FullName;
            messageData = message.Serialize();
        }
    }
}
