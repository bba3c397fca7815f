using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents
{
    [Serializable]
    [ProtoContract]
    public class LimitedTimeEventProgressListMessage : ProtobufList<LimitedTimeEventProgressMessage>
    {
    }
}
