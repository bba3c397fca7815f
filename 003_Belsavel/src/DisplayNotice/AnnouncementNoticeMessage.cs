/*
 * Announcement notice read from Protobuf: the shared notice data, a text and a background image
 * URL.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.DisplayNotice
{
	[Serializable]
	[ProtoContract]
	public class AnnouncementNoticeMessage : ProtobufMessage, INoticeMessage
	{
		[ProtoMember(1)]
		public DisplayNoticeMessage displayNotice;
		[ProtoMember(2)]
		public string text;
		[ProtoMember(3)]
		public string backgroundImageUrl;

		public DisplayNoticeMessage DisplayNotice { get { return displayNotice; } }
		/// <summary>
		/// DisplayNotices.PresentNotices resolves this string with Type.GetType and builds the
		/// controller by reflection, so renaming that class breaks the lookup.
		/// </summary>
		public string ControllerNamespaceAndClassName { get { return "Belsavel.DisplayNotice.AnnouncementNoticeViewController"; } }
	}
}
