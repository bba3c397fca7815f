using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    [Serializable]
    [ProtoContract]
    public class GlobalEventGetLeaderboardMessage : ProtobufMessage
    {
    }
}
