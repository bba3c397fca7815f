/*
 * A protobuf message for a whole tutorial. It holds ordered step lists for pre-game, in-game,
 * post-game and the world map, a list of item ids, flags that disable pause, replay and the
 * end-game bonus, and a tile slot for a pre-game power-up.
 */
using System;
using System.Collections.Generic;
using Belsavel.Puzzle;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoBuf.ProtoContract]
	public class TutorialMessage : ProtobufMessage
    {
		[ProtoBuf.ProtoMember(1)]
        public List<TutorialStepMessage> preGameSteps;

		[ProtoBuf.ProtoMember(2)]
		public List<TutorialStepMessage> inGameSteps;

		[ProtoBuf.ProtoMember(3)]
		public List<TutorialStepMessage> postGameSteps;

		[ProtoBuf.ProtoMember(4)]
		public List<int> itemIds;

		[ProtoBuf.ProtoMember(5)]
		public bool disablePauseButton;

		[ProtoBuf.ProtoMember(6)]
		public bool disableReplayButton;

		[ProtoBuf.ProtoMember(7)]
		public bool disableEndGameBonus;

		[ProtoBuf.ProtoMember(8)]
		public TileSlotMessage preGamePowerUpSlot;
		
		[ProtoBuf.ProtoMember(9)]
		public List<TutorialStepMessage> worldMapSteps;
		
		public TutorialMessage()
		{
			preGameSteps = new List<TutorialStepMessage>();
			inGameSteps = new List<TutorialStepMessage>();
			postGameSteps = new List<TutorialStepMessage>();
			// The constructor does not create worldMapSteps as it does the other three step lists,
			// so that list may be null.
			itemIds = new List<int>();
		}
	}
}
