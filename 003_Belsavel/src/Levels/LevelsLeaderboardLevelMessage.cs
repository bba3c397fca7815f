/*
 * Holds one level's leaderboard scores as a string-to-int dictionary message, with a property
 * returning this instance for its interface.
 */
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Levels {
	[ProtoContract]
	public class LevelsLeaderboardLevelMessage : ProtobufMessage, ILevelsLeaderboardLevelMessage {

		[ProtoMember( 1 )]
		public StringToIntDictionaryMessage scores;

		public LevelsLeaderboardLevelMessage LevelMessage {
			get { return this; }
		}
	}
}
