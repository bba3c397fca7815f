using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Social.ChangeEvents
{
    [Serializable]
    [ProtoContract]
    public class SendRequestChangeEventMessage : ProtobufMessage
    {
    }
}
