/*
 * Bundles a leaderboard's creation time with its friend map and level progress map as protobuf
 * fields 1 to 3, and returns itself through LeaderboardMessage.
 */
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Levels {
	[ProtoContract]
	public class LevelsLeaderboardMessage : ProtobufMessage, ILevelsLeaderboardMessage {

		[ProtoMember( 1 )]
		public int creationTime;

		[ProtoMember( 2 )]
		public LevelsLeaderboardFriendMapMessage friends;

		[ProtoMember( 3 )]
		public LevelsLeaderboardLevelMapMessage progress;

		public LevelsLeaderboardMessage LeaderboardMessage {
			get { return this; }
		}
	}
}
