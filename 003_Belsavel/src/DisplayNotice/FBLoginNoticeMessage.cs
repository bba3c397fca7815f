/*
 * Wraps the shared display notice and supplies, as a string, the fully qualified class name of
 * FBLoginViewController.
 */
using System;

namespace Belsavel.DisplayNotice
{
	using ProtoBuf;
	using Core.Protobuf;

	[Serializable]
	[ProtoContract]
	public class FBLoginNoticeMessage : ProtobufMessage, INoticeMessage {
		[ProtoMember(1)]
		public DisplayNoticeMessage displayNotice;

		// INoticeMessage interface implementation
		public DisplayNoticeMessage DisplayNotice { get { return displayNotice; }}
		public string ControllerNamespaceAndClassName { get { return "Belsavel.Game.FBLoginViewController"; } }
	}
}
