/*
 * Protobuf list of users with points, used both for the leaderboard's user list and for each
 * team's ticker.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    [Serializable]
    [ProtoContractTemplate]
    public class GlobalEventLeaderboardUserListMessage : ProtobufList<GlobalEventLeaderboardUserMessage>
    {
    }
}
