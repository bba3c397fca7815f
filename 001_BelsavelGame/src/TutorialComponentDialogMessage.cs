/*
 * A protobuf message for a tutorial dialog: its content type, text, header, video and image
 * sequence. It also holds separate X and Y positions for portrait, retina portrait, tablet
 * landscape and tablet portrait layouts.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoBuf.ProtoContract]
	public class TutorialComponentDialogMessage : ProtobufMessage
    {
		[ProtoBuf.ProtoMember(1)]
		public TutorialContentType contentType;
		
		[ProtoBuf.ProtoMember(2)]
		public int portraitX;
		
		[ProtoBuf.ProtoMember(3)]
		public int portraitY;
		
		[ProtoBuf.ProtoMember(4)]
		public int retinaPortraitX;
		
		[ProtoBuf.ProtoMember(5)]
		public int retinaPortraitY;
		
		[ProtoBuf.ProtoMember(6)]
		public int tabletLandscapeX;
		
		[ProtoBuf.ProtoMember(7)]
		public int tabletLandscapeY;
		
		[ProtoBuf.ProtoMember(8)]
		public int tabletPortraitX;
		
		[ProtoBuf.ProtoMember(9)]
		public int tabletPortraitY;
		
		[ProtoBuf.ProtoMember(10)]
		public string text;
				
		[ProtoBuf.ProtoMember(11)]
		public string headerText;
		
		[ProtoBuf.ProtoMember(12)]
		public string dialogVideo;
		
		/// <summary>
		/// There is no constructor, so this list stays null until it is assigned or deserialized.
		/// </summary>
		[ProtoBuf.ProtoMember(13)]
		public List<string> dialogSequenceImages;
	}
}
