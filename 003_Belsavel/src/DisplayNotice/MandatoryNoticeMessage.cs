/*
 * Describes a notice with URL, HTML and text content fields, optional header, background and
 * button art, and button options, wrapped around the shared display notice and paired with
 * MandatoryNoticeViewController by class name.
 */
using System;

namespace Belsavel.DisplayNotice
{
	using ProtoBuf;
	using Core.Protobuf;
	
	[Serializable]
	[ProtoContract]
	public class MandatoryNoticeMessage : ProtobufMessage, INoticeMessage {
		[ProtoMember( 1 )]
		public DisplayNoticeMessage displayNotice;
		
		[ProtoMember( 2 )]
		public string url;

		[ProtoMember( 3 )]
		public string html;

		[ProtoMember( 4 )]
		public string text;

		[ProtoMember( 5 )]
		public string buttonImage;

		[ProtoMember( 6 )]
		public string buttonText;

		[ProtoMember( 7 )]
		public string backgroundImage;

		[ProtoMember( 8 )]
		public string headerImage;

		[ProtoMember( 9 )]
		public string headerText;

		[ProtoMember( 10 )]
		public bool hasButton;
		
		// INoticeMessage interface implementation
		public DisplayNoticeMessage DisplayNotice { get { return displayNotice; }}
		public string ControllerNamespaceAndClassName { get { return "Belsavel.DisplayNotice.MandatoryNoticeViewController"; } }

		/// <summary>
		/// Tag 11, not its place after the properties, fixes its wire position, so any new field
		/// needs an unused tag.
		/// </summary>
		[ProtoMember( 11 )]
		public bool hideCloseButton;
	}
}
