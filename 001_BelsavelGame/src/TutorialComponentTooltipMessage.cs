/*
 * A protobuf message for a tutorial tooltip: text, an image name, and X and Y positions for four
 * layouts. It has the same position fields as the dialog message, but here they use tags 1 to 8
 * rather than 2 to 9.
 */
using System;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoBuf.ProtoContract]
	public class TutorialComponentTooltipMessage : ProtobufMessage
    {
		[ProtoBuf.ProtoMember(1)]
		public int portraitX;
		
		[ProtoBuf.ProtoMember(2)]
		public int portraitY;
		
		[ProtoBuf.ProtoMember(3)]
		public int retinaPortraitX;
		
		[ProtoBuf.ProtoMember(4)]
		public int retinaPortraitY;
		
		[ProtoBuf.ProtoMember(5)]
		public int tabletLandscapeX;
		
		[ProtoBuf.ProtoMember(6)]
		public int tabletLandscapeY;
		
		[ProtoBuf.ProtoMember(7)]
		public int tabletPortraitX;
		
		[ProtoBuf.ProtoMember(8)]
		public int tabletPortraitY;
		
		[ProtoBuf.ProtoMember(9)]
		public string text;
		
		[ProtoBuf.ProtoMember(10)]
		public string imageName;
	}
}
