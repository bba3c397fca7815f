/*
 * Membership-expired notice read from Protobuf: the shared notice data and an int membership type.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.DisplayNotice
{
	[Serializable]
	[ProtoContract]
	public class MembershipExpiredDisplayNoticeMessage : ProtobufMessage, INoticeMessage
	{
		[ProtoMember(1)]
		public DisplayNoticeMessage displayNotice;
		[ProtoMember(2)]
		public int membershipType;

		public DisplayNoticeMessage DisplayNotice { get { return displayNotice; } }
		/// <summary>
		/// This name is looked up by reflection when notices are presented; an unknown name causes
		/// the notice to be skipped.
		/// </summary>
		public string ControllerNamespaceAndClassName { get { return "Belsavel.Game.UI.MembershipExpireViewController"; } }
	}
}
