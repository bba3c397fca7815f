using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.DisplayNotice
{
	[Serializable]
	[ProtoContract]
	public class AnnouncementNoticeMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public DisplayNoticeMessage displayNotice;
		[ProtoMember(2)]
		public string text;
		[ProtoMember(3)]
		public string backgroundImageUrl;
		[ProtoMember(4)]
		public object /*H2B-UNRESOLVED*/ DisplayNotice;
	}
}
