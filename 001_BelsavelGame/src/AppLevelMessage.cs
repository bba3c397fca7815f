/*
 * Describes one puzzle level's board as a protobuf record: match limits, target scores, per-tile
 * attributes, slots, entrance queues, recipe probabilities, a goal and editor data. The default
 * constructor creates every collection empty so callers can add to them without null checks. The
 * copy constructor builds on it and duplicates each nested message through that type's own copy
 * constructor.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
    [ProtoContractAttribute()]
    [SerializableAttribute()]
    public class AppLevelMessage : ProtobufMessage
    {
        public AppLevelMessage()
        {
            this.targetScores = new List<int>();
            this.tileAttributes = new TileAttributeDictionaryMessage();
            this.slots = new List<AppTileSlotMessage>();
            this.conveyorBelts = new List<ConveyorBeltMessage>();
            this.chainLocks = new List<ChainLockMessage>();
            this.entranceTileQueues = new List<AppEntranceTileQueuesMessage>();
			this.editorLevelMessage = new EditorLevelMessage();
			this.recipeProbabilities = new StringToFloatDictionaryMessage();
        }

        /// <summary>
        /// Chains to the default constructor first, so every target collection already exists. Each
        /// of other's dictionaries and lists must be non-null, except targetScores, which is
        /// checked and left empty when null.
        /// </summary>
        public AppLevelMessage(AppLevelMessage other) : this()
        {
			this.resourceAmount = other.resourceAmount;
			this.maxMatches = other.maxMatches;
			this.minMatches = other.minMatches;
			if (other.targetScores != null)
			{
				this.targetScores = new List<int>(other.targetScores);
			}
			// Both keys and values are copied, so the new dictionary owns its own tile objects.
			// Key lookup relies on AppTileMessage equality, which compares the primary property.
			foreach (KeyValuePair<AppTileMessage, TileAttributeMessage> pair in other.tileAttributes.data)
			{
				this.tileAttributes.data.Add(new AppTileMessage(pair.Key), new TileAttributeMessage(pair.Value));
			}
			foreach (AppTileSlotMessage slot in other.slots)
			{
				this.slots.Add(new AppTileSlotMessage(slot));
			}
			foreach (ConveyorBeltMessage belt in other.conveyorBelts)
			{
					this.conveyorBelts.Add(new ConveyorBeltMessage(belt));
			}
			foreach (ChainLockMessage lockMessage in other.chainLocks)
			{
					this.chainLocks.Add(new ChainLockMessage(lockMessage));
			}
			foreach (AppEntranceTileQueuesMessage entranceQueue in other.entranceTileQueues)
			{
					this.entranceTileQueues.Add(new AppEntranceTileQueuesMessage(entranceQueue));
			}
			// Strings and floats need no deep copy, so the pairs are added as they are.
			foreach(KeyValuePair<string, float> kvp in other.recipeProbabilities.data)
			{
				this.recipeProbabilities.data.Add(kvp.Key, kvp.Value);
			}
			this.babyRareProbability = other.babyRareProbability;
			this.goal = new LevelGoalMessage(other.goal);
			this.orangutanMaxPieces = other.orangutanMaxPieces;
			this.orangutanThreshold = other.orangutanThreshold;
			this.height = other.height;
			this.editorLevelMessage = new EditorLevelMessage(other.editorLevelMessage);
        }

		/// <summary>
		/// Neither this list nor chainLocks has a ProtoMember attribute. Both exist only in memory
		/// and are lost on a protobuf round trip, although the copy constructor still copies them.
		/// </summary>
		public List<ConveyorBeltMessage> conveyorBelts;
		
		public List<ChainLockMessage> chainLocks;
		
		private int revision = 0;
		
        [ProtoMember(1)]
        public int resourceAmount;

        [ProtoMember(2)]
        public int minMatches;

        [ProtoMember(3)]
        public int maxMatches;

        [ProtoMember(4)]
        public List<int> targetScores;

        [ProtoMember(5)]
        public TileAttributeDictionaryMessage tileAttributes;

        [ProtoMember(6)]
        public List<AppTileSlotMessage> slots;

        [ProtoMember(7)]
        public int height;

        [ProtoMember(8)]
        public float babyRareProbability;

        [ProtoMember(9)]
        public LevelGoalMessage goal;

        [ProtoMember(10)]
        public List<AppEntranceTileQueuesMessage> entranceTileQueues;

        [ProtoMember(11)]
        public StringToFloatDictionaryMessage recipeProbabilities;

        [ProtoMember(12)]
        public int orangutanMaxPieces;

        [ProtoMember(13)]
        public int orangutanThreshold;

        [ProtoMember(14)]
        public EditorLevelMessage editorLevelMessage = null;
    }
}
