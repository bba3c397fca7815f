/*
 * A protobuf message for one tutorial step: an action, its components, two float delays and a list
 * of slots to highlight. The constructor fills all three reference fields with empty objects, so a
 * new step needs no null checks.
 */
using System;
using System.Collections.Generic;
using Belsavel.Puzzle;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoBuf.ProtoContract]
	public class TutorialStepMessage : ProtobufMessage
    {
		[ProtoBuf.ProtoMember(1)]
        public TutorialActionMessage action;

		[ProtoBuf.ProtoMember(2)]
		public TutorialComponentsMessage components;

		[ProtoBuf.ProtoMember(3)]
		public float stepDelay;

		[ProtoBuf.ProtoMember(4)]
		public float interDialogDelay;

		[ProtoBuf.ProtoMember(5)]
		public List<TileSlotMessage> slotsToHighlight;

		public TutorialStepMessage()
		{
			action = new TutorialActionMessage();
			components = new TutorialComponentsMessage();
			slotsToHighlight = new List<TileSlotMessage>();
		}
	}
}
