/*
 * A protobuf message for one baby's state for a user: its id, acquired and unlocked flags, and
 * which dialogs have been seen.
 */
using System;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoBuf.ProtoContract]
	public class UserBabyMessage : ProtobufMessage
	{
		[ProtoBuf.ProtoMember(1)]
		public int babyId;

		[ProtoBuf.ProtoMember(2)]
		public bool acquired;

		[ProtoBuf.ProtoMember(3)]
		public bool unlocked;

		public enum DialogSeenFlag
		{
			DialogSeenFlagNone = 0,
			DialogSeenFlagAcquired = 1,
			DialogSeenFlagUnlocked = 2,
		};
		/// <summary>
		/// This is stored as an int rather than the enum; it starts at DialogSeenFlagNone, which is
		/// 0.
		/// </summary>
		[ProtoBuf.ProtoMember(4)]
		public int dialogSeenFlag = (int)DialogSeenFlag.DialogSeenFlagNone;

		public UserBabyMessage() {}

		public UserBabyMessage(int babyId_)
		{
			babyId = babyId_;
		}
	}
}
