using System;
using Belsavel.Core.Protobuf;
using Belsavel.DisplayNotice;
using ProtoBuf;

namespace Belsavel.Puzzle.DisplayNotice
{
	[Serializable]
	[ProtoContract]
	public class ReplayEventNoticeMessage : ProtobufMessage, INoticeMessage
	{
		[ProtoMember(1)]
		public DisplayNoticeMessage displayNotice;
		[ProtoMember(2)]
		public int rank;
		[ProtoMember(3)]
		public int league;
		[ProtoMember(4)]
		public PuzzleItemRewardListMessage rewards;

		public DisplayNoticeMessage DisplayNotice { get { return displayNotice; } }
		/// <summary>
		/// The controller is named as a string, so renaming or moving that class requires changing
		/// this text too.
		/// </summary>
		public string ControllerNamespaceAndClassName { get { return "Belsavel.Game.ReplayEvent.UI.ReplayEventEndViewController"; } }
	}
}
