using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    [Serializable]
    [ProtoContract]
    public class GlobalEventLeaderboardTeamListMessage : ProtobufList<GlobalEventLeaderboardTeamMessage>
    {
    }
}
