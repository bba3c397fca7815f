using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
    [Serializable]
    [ProtoContract]
    public class KingOfTheHillEventProgressListMessage : ProtobufList<KingOfTheHillEventProgressMessage>
    {
    }
}
