/*
 * One user's row on a replay event leaderboard: identity fields, level and league, current and
 * lifetime progress, and a lifetime league map.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.ReplayEvent
{
    [Serializable]
    [ProtoContract]
    public class ReplayEventLeaderboardUserMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int userId;
        [ProtoMember(2)]
        public string name;
        [ProtoMember(3)]
        public string fbuid;
        [ProtoMember(4)]
        public int level;
        [ProtoMember(5)]
        public int league;
        [ProtoMember(6)]
        public int progress;
        [ProtoMember(7)]
        public int lifetimeProgress;
        /// <summary>
        /// An int-to-int dictionary message; nothing here reads its keys or values.
        /// </summary>
        [ProtoMember(8)]
        public ReplayEventLifetimeLeagueMessage lifetimeLeague;
    }
}
