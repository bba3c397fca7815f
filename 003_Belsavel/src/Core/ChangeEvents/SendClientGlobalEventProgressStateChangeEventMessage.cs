using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [Serializable]
    [ProtoContract]
    public class SendClientGlobalEventProgressStateChangeEventMessage : ProtobufMessage
    {
    }
}
