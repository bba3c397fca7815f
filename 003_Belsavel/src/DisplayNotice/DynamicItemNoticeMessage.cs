/*
 * Item notice read from Protobuf: the shared notice data plus an item id, image URLs, texts, main
 * and secondary actions, and several int time and price fields. DynamicItemNoticeViewController
 * and its view read these fields.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.DisplayNotice
{
	[Serializable]
	[ProtoContract]
	public class DynamicItemNoticeMessage : ProtobufMessage, INoticeMessage
	{
		[ProtoMember(1)]
		public DisplayNoticeMessage displayNotice;
		[ProtoMember(2)]
		public string dynamicType;
		[ProtoMember(3)]
		public int itemId;
		[ProtoMember(4)]
		public string backgroundImageUrl;
		[ProtoMember(5)]
		public string headerText;
		[ProtoMember(6)]
		public string subTitle;
		[ProtoMember(7)]
		public string bodyText;
		[ProtoMember(8)]
		public string mainAction;
		[ProtoMember(9)]
		public string mainActionText;
		[ProtoMember(10)]
		public string secondAction;
		[ProtoMember(11)]
		public int timer;
		[ProtoMember(12)]
		public int expireTime;
		[ProtoMember(13)]
		public int startTime;
		[ProtoMember(14)]
		public int endTime;
		[ProtoMember(15)]
		public int salePrice;
		[ProtoMember(16)]
		public string sideImageUrl;

		public DisplayNoticeMessage DisplayNotice { get { return displayNotice; } }
		/// <summary>
		/// A null name makes DisplayNotices.PresentNotices skip this notice, because no type is
		/// resolved from it.
		/// </summary>
		public string ControllerNamespaceAndClassName { get { return null; } }
	}
}
