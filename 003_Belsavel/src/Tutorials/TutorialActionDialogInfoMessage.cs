/*
 * Protobuf dialog content for a tutorial action: header and body text, character image and prefab
 * names, and three dismissal settings: requireDismiss, dismissAfterMs and backButtonDismissable.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Tutorials
{
	[Serializable]
	[ProtoContract]
	public class TutorialActionDialogInfoMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public string header;
		[ProtoMember(2)]
		public string body;
		[ProtoMember(3)]
		public string characterImage;
		[ProtoMember(4)]
		public string prefabName;
		[ProtoMember(5)]
		public bool requireDismiss;
		[ProtoMember(6)]
		public int dismissAfterMs;
		[ProtoMember(7)]
		public bool backButtonDismissable;
	}
}
