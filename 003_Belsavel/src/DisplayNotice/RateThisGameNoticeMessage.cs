/*
 * Describes a rate-this-game notice with header, body and button text, images and a URL, wrapped
 * around the shared display notice and paired with RateThisGameNoticeViewController by class name.
 */
using System;

namespace Belsavel.DisplayNotice
{
	using ProtoBuf;
	using Core.Protobuf;

	[Serializable]
	[ProtoContract]
	public class RateThisGameNoticeMessage : ProtobufMessage, INoticeMessage {
		[ProtoMember(1)]
		public DisplayNoticeMessage displayNotice;
		
		[ProtoMember(2)]
		public string headerText;

		[ProtoMember(3)]
		public string text;

		[ProtoMember(4)]
		public string buttonText;

		[ProtoMember(5)]
		public string image;

		[ProtoMember(6)]
		public string buttonImage;

		[ProtoMember(7)]
		public string backgroundImage;

		[ProtoMember(8)]
		public string url;

		// INoticeMessage interface implementation
		public DisplayNoticeMessage DisplayNotice { get { return displayNotice; }}
		public string ControllerNamespaceAndClassName { get { return "Belsavel.DisplayNotice.RateThisGameNoticeViewController"; } }
	}
}
