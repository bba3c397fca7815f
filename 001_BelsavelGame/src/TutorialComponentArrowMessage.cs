/*
 * A protobuf message describing a tutorial arrow: tile slots as key points, an integer pointer
 * action and an image name.
 */
using System;
using System.Collections.Generic;
using Belsavel.Puzzle;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoBuf.ProtoContract]
	public class TutorialComponentArrowMessage : ProtobufMessage
    {
		[ProtoBuf.ProtoMember(1)]
		public List<TileSlotMessage> keyPoints;
		
		[ProtoBuf.ProtoMember(2)]
		public int pointerAction;
		
		[ProtoBuf.ProtoMember(3)]
		public string imageName;

		public TutorialComponentArrowMessage()
		{
			// A newly constructed arrow starts with an empty list, so code can add points without
			// a null check.
			keyPoints = new List<TileSlotMessage>();
		}
	}
}
