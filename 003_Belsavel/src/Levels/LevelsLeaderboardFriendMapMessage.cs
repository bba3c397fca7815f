/*
 * Declares the string-keyed friend map for level leaderboards, with object values.
 */
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Levels {
	[ProtoContractTemplate(true)]
    public class LevelsLeaderboardFriendMapMessage : ProtobufDictionary<string, object> {
    }
}
