/*
 * Level definition record that joins a shared level-data block with app-specific parts: the app
 * level, item id lists, a tutorial, a revision number, raw bytes, end-game bundles, an editor
 * message and a display type. The LevelData property exposes the shared block through
 * ILevelDataMessage. The default constructor fills the level data, both id lists and the bundle
 * dictionary with empty instances.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

using Belsavel.Core.Protobuf;
using Belsavel.Levels;

namespace Belsavel.Game
{
    [ProtoContract()]
	[Serializable()]
    // This exists because we want to extend both protobuf classes, but C# only does single inheritance for classes.
    // So we use an interface for polymorphism.
    public class AppLevelDataMessage : ProtobufMessage, ILevelDataMessage
    {
        public AppLevelDataMessage()
        {
			this.levelData = new LevelDataMessage();
			this.preGameItemIds = new List<int>();
			this.inGameItemIds = new List<int>();
			this.endGameBundles = new AppLevelDataEndGameBundlesMessage();
        }

        /// <summary>
        /// Copies the level data and both id lists into new objects, but shares the raw byte array
        /// reference with other. appLevel, tutorial and editorLevelMessage are left null,
        /// displayLevelType stays 0, and endGameBundles keeps its null initializer because this
        /// constructor does not chain to the default one.
        /// </summary>
        public AppLevelDataMessage(AppLevelDataMessage other)
        {
            this.levelData = new LevelDataMessage(other.levelData);
			this.preGameItemIds = new List<int>(other.preGameItemIds);
			this.inGameItemIds = new List<int>(other.inGameItemIds);
			this.endGameUpsellItemId = other.endGameUpsellItemId;
			this.appLevelRevision = other.appLevelRevision;
			this.appLevelRawMessage = other.appLevelRawMessage;
        }

        [ProtoMember(1)]
        public LevelDataMessage levelData;

        [ProtoMember(2)]
        public AppLevelMessage appLevel;

        [ProtoMember(3)]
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

        [ProtoMember(9)]
        public AppLevelDataEndGameBundlesMessage endGameBundles = null;

        [ProtoMember(10)]
        public EditorLevelMessage editorLevelMessage = null;
        
        [ProtoMember(11)]
        public int displayLevelType;
        
        public LevelDataMessage LevelData
        {
            get { return this.levelData; }
        }
    }
}
