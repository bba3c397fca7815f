/*
 * Declares the int-keyed level map that the leaderboard message uses for progress.
 */
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Levels {
	[ProtoContractTemplate(true)]
    public class LevelsLeaderboardLevelMapMessage : ProtobufDictionary<int, object> {
    }
}
