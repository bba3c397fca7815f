using System;
using Belsavel.Core.Protobuf;
using Belsavel.Puzzle;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
    [Serializable]
    [ProtoContract]
    public class KingOfTheHillLeaderboardRewardDictionaryMessage : ProtobufDictionary<int, PuzzleItemRewardListMessage>
    {
    }
}
