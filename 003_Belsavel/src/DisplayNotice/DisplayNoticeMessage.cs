/*
 * Carries the fields common to all notices and is itself a notice: it returns itself as its
 * DisplayNotice and names no controller class.
 */
using System;

namespace Belsavel.DisplayNotice
{
	using ProtoBuf;
	using Core.Protobuf;

	[Serializable]
	[ProtoContract]
	public class DisplayNoticeMessage : ProtobufMessage, INoticeMessage {
		[ProtoMember(1)]
		public string requiredVC;

		[ProtoMember(2)]
		public string action;

		/// icon displayed in the notice 
		[ProtoMember(3)]
		public string icon;

		[ProtoMember(4)]
		public int flags;

		// INoticeMessage interface implementation
		public DisplayNoticeMessage DisplayNotice { get { return this; } }
		public string ControllerNamespaceAndClassName { get { return null; } }
	}
}
