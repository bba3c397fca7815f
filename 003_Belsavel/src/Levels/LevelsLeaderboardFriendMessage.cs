/*
 * Records how far one friend has reached as furthestLevel, with a property returning this instance
 * for its interface.
 */
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Levels {
	[ProtoContract]
	public class LevelsLeaderboardFriendMessage : ProtobufMessage, ILevelsLeaderboardFriendMessage {

		[ProtoMember( 1 )]
		public int furthestLevel;

		public LevelsLeaderboardFriendMessage FriendMessage {
			get { return this; }
		}
	}
}
