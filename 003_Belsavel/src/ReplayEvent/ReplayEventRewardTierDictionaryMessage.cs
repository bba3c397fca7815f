/*
 * Maps a string key to a list of puzzle item rewards, one list per tier.
 */
using System;
using Belsavel.Core.Protobuf;
using Belsavel.Puzzle;
using ProtoBuf;

namespace Belsavel.ReplayEvent
{
    [Serializable]
    [ProtoContractTemplate]
    public class ReplayEventRewardTierDictionaryMessage : ProtobufDictionary<string, PuzzleItemRewardListMessage>
    {
    }
}
