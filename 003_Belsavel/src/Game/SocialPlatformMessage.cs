/*
 * Protobuf message with one global leaderboard id and world leaderboard ids keyed by integer.
 */
using ProtoBuf;

using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
    [ProtoContract]
    public class SocialPlatformMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public string globalLeaderboardId;
        
        [ProtoMember(2)]
        public IntToStringDictionaryMessage worldLeaderboardIds;
    }
}
