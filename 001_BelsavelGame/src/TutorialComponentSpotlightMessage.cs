/*
 * A protobuf message naming which screen element a tutorial spotlight highlights.
 */
using System;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoBuf.ProtoContract]
	public class TutorialComponentSpotlightMessage : ProtobufMessage
    {
		[ProtoBuf.ProtoMember(1)]
		public TutorialHighlightType highlightType;
	}
}
