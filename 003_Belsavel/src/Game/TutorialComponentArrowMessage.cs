/*
 * Protobuf message for a tutorial arrow: the slots it points through, a pointer action and an
 * image name; keyPoints starts as an empty list.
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
	public class TutorialComponentArrowMessage: ProtobufMessage
	{
		[ProtoMember(1)]
		public List<TileSlotMessage> keyPoints;
		
		[ProtoMember(2)]
		public TutorialPointerAction pointerAction;

		[ProtoMember(3)]
		public string imageName;
		
		public TutorialComponentArrowMessage() 
		{
			keyPoints = new List<TileSlotMessage>();
		}
	}
}
