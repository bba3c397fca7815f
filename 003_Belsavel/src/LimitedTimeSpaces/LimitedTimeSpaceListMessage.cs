using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.LimitedTimeSpaces
{
    [Serializable]
    [ProtoContract]
    public class LimitedTimeSpaceListMessage : ProtobufList<LimitedTimeSpaceMessage>
    {
    }
}
