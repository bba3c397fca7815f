/*
 * A protobuf message carrying the integer code of the slot type that a tutorial highlights.
 */
using System;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoBuf.ProtoContract]
	public class TutorialComponentHighlightSlotsOfTypeMessage : ProtobufMessage
    {
		[ProtoBuf.ProtoMember(1)]
		public int highlightSlotsType;
		}
}
