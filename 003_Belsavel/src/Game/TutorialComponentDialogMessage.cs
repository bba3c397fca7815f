/*
 * Protobuf message for a tutorial dialog: its content type, x/y positions for portrait, retina
 * portrait, tablet landscape and tablet portrait layouts, header and body text, a video name and
 * an image sequence.
 */
using System;
using Belsavel.Core.Protobuf;
using Belsavel.Puzzle;
using ProtoBuf;
using System.Collections.Generic;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoContract]
	public class TutorialComponentDialogMessage: ProtobufMessage
	{
		[ProtoMember(1)]
		public TutorialContentType contentType;

		[ProtoMember(2)]
		public int portraitX;
		[ProtoMember(3)]
		public int portraitY;
		[ProtoMember(4)]
		public int retinaPortraitX;
		[ProtoMember(5)]
		public int retinaPortraitY;
		[ProtoMember(6)]
		public int tabletLandscapeX;
		[ProtoMember(7)]
		public int tabletLandscapeY;
		[ProtoMember(8)]
		public int tabletPortraitX;
		[ProtoMember(9)]
		public int tabletPortraitY;

		[ProtoMember(10)]
		public string text;

		[ProtoMember(11)]
		public string headerText;

		[ProtoMember(12)]
		public string dialogVideo;

		[ProtoMember(13)]
		public List<string> dialogSequenceImages;

		/// <summary>
		/// Initializes nothing, so dialogSequenceImages stays null until it is set.
		/// </summary>
		public TutorialComponentDialogMessage() 
		{
		}
	}
}
