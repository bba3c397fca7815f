/*
 * Packs one level's shared level data with its app-specific layout, the item ids for the pre-game,
 * in-game and end-game UI, a tutorial and a revision into one protobuf message. After protobuf-net
 * fills the fields, the callback rebuilds appLevel from appLevelRawMessage, so the raw bytes, not
 * member 2, decide the layout callers see. The copy constructor rebuilds the nested messages and
 * lists but shares the raw byte array.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.Game
{
    using ProtoBuf;
    using Belsavel.Core;
    using Belsavel.Core.Protobuf;
	using Belsavel.Levels;
    using Belsavel.Puzzle;

    [ProtoContract, Serializable]
    public class AppLevelDataMessage : ProtobufMessage, ILevelDataMessage
    {
        [ProtoMember(1)]
        public LevelDataMessage levelData;

        [ProtoMember(2)]
        public AppLevelMessage appLevel;

        [ProtoMember(3)]	// the item ids to use when rendering the pre/in/end-game UI
        public List<int> preGameItemIds;

        [ProtoMember(4)]
        public List<int> inGameItemIds;

        [ProtoMember(5)]
        public int endGameUpsellItemId;

		[ProtoMember(6)]
		public TutorialMessage tutorial;
		
		[ProtoMember(7)]
		public int appLevelRevision;

        [ProtoMember(8)]
        public byte[] appLevelRawMessage;

        /// <summary>
        /// Starts with empty nested messages and lists so they can be read before deserialization;
        /// tutorial and appLevelRawMessage stay null.
        /// </summary>
        public AppLevelDataMessage()
        {
			levelData = new LevelDataMessage();
			appLevel = new AppLevelMessage();
            preGameItemIds = new List<int>();
            inGameItemIds = new List<int>();
        }

        public AppLevelDataMessage(AppLevelDataMessage other)
		{
			this.levelData = new LevelDataMessage(other.levelData);
			this.appLevel = new AppLevelMessage(other.appLevel);

            this.preGameItemIds = new List<int>(other.preGameItemIds);
            this.inGameItemIds = new List<int>(other.inGameItemIds);

            this.endGameUpsellItemId = other.endGameUpsellItemId;

			this.appLevelRevision = other.appLevelRevision;
            this.appLevelRawMessage = other.appLevelRawMessage;
		}        

        /// <summary>
        /// Any appLevel read from member 2 is discarded here and replaced by a fresh message parsed
        /// from the raw bytes.
        /// </summary>
        [ProtoAfterDeserialization]
        public void AfterProtobufDeserialize() {
            this.appLevel = new AppLevelMessage();
            this.appLevel.Deserialize(this.appLevelRawMessage);
        }

        public LevelDataMessage LevelData { get { return this.levelData; } }

        public WinConditionRecipe MakeWinCondition(IPuzzleBoard board)
        {
            return new WinConditionRecipe(this);
        }
    }
}
