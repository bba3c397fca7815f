/*
 * Protobuf dictionary from an integer key to a puzzle item reward list, used for a bracket's
 * leaderboard rewards.
 */
using System;
using Belsavel.Core.Protobuf;
using Belsavel.Puzzle;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
    [Serializable]
    [ProtoContractTemplate]
    public class KingOfTheHillLeaderboardRewardDictionaryMessage : ProtobufDictionary<int, PuzzleItemRewardListMessage>
    {
    }
}
