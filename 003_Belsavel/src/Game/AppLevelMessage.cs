/*
 * Holds a level's app-specific setup as a protobuf message: resources, match limits, target
 * scores, tile attributes, slots, height, goal, entrance queues and recipe probabilities. Conveyor
 * belts and chain locks carry no ProtoMember attribute, so protobuf-net neither writes nor reads
 * them, and they travel only through the copy constructor. Two queries read the loaded data: one
 * asks whether thirsty recipes can appear, from the goal or from the probability table, and one
 * scans slots with y up to 9 for a vortex tile matching a recipe type.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.Game
{
    using ProtoBuf;
    using Belsavel.Core;
    using Belsavel.Core.Protobuf;
    using Belsavel.Levels;

    [ProtoContract, Serializable]
	public class AppLevelMessage : ProtobufMessage
    {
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

        /// <summary>
        /// Without ProtoMember attributes these two lists are not part of the serialized message.
        /// </summary>
        public List<ConveyorBeltMessage> conveyorBelts;
        public List<ChainLockMessage> chainLocks;

        private int revision;

        /// <summary>
        /// Lists and the attribute dictionary start empty; goal, entranceTileQueues and
        /// recipeProbabilities stay null until assigned.
        /// </summary>
        public AppLevelMessage()
        {
            this.targetScores = new List<int>();
            this.tileAttributes = new TileAttributeDictionaryMessage();
            this.slots = new List<AppTileSlotMessage>();
            this.conveyorBelts = new List<ConveyorBeltMessage>();
            this.chainLocks = new List<ChainLockMessage>();
        }

        /// <summary>
        /// Copies resources, min matches, target scores, tile attributes, slots, belts and locks.
        /// Tile attributes, slots, belts and locks are rebuilt entry by entry. maxMatches, height,
        /// babyRareProbability, goal, entranceTileQueues and recipeProbabilities are copied too;
        /// goal and recipeProbabilities are rebuilt, the entrance queues themselves are shared.
        /// </summary>
        public AppLevelMessage(AppLevelMessage other) : this()
        {
            // The this() call has already built empty collections, so a null field in other leaves
            // that default: a null targetScores keeps the new empty list. The tileAttributes,
            // slots, conveyorBelts and chainLocks of other are enumerated with no null check and
            // must be non-null.
            this.resourceAmount = other.resourceAmount;
            this.minMatches = other.minMatches;
            this.maxMatches = other.maxMatches;
            this.height = other.height;
            this.babyRareProbability = other.babyRareProbability;
            if (other.goal != null)
            {
                this.goal = new LevelGoalMessage(other.goal);
            }
            if (other.recipeProbabilities != null)
            {
                this.recipeProbabilities = new StringToFloatDictionaryMessage();
                // Strings and floats are immutable, so copying entries one by one leaves the new
                // dictionary independent of other's.
                foreach (KeyValuePair<string, float> entry in other.recipeProbabilities.data)
                {
                    this.recipeProbabilities.data.Add(entry.Key, entry.Value);
                }
            }
            if (other.entranceTileQueues != null)
            {
                this.entranceTileQueues = new List<AppEntranceTileQueuesMessage>(other.entranceTileQueues);
            }
            if (other.targetScores != null)
            {
                this.targetScores = new List<int>(other.targetScores);
            }
            foreach (KeyValuePair<AppTileMessage, TileAttributeMessage> entry in other.tileAttributes.data)
            {
                // Both key and value go through their copy constructors instead of being reused.
                this.tileAttributes.data.Add(new AppTileMessage(entry.Key), new TileAttributeMessage(entry.Value));
            }
            foreach (AppTileSlotMessage slot in other.slots)
            {
                this.slots.Add(new AppTileSlotMessage(slot));
            }
            foreach (ConveyorBeltMessage conveyorBelt in other.conveyorBelts)
            {
                this.conveyorBelts.Add(new ConveyorBeltMessage(conveyorBelt));
            }
            foreach (ChainLockMessage chainLock in other.chainLocks)
            {
                this.chainLocks.Add(new ChainLockMessage(chainLock));
            }
        }

        /// <summary>
        /// Requires goal to be set, since goal.recipes is read first. Returns true as soon as any
        /// goal recipe key carries the thirsty flag; otherwise only a positive "Thirsty" entry in
        /// the probability table counts. For example a table of {"Thirsty": 0.25} returns true,
        /// while 0 or a missing key returns false.
        /// </summary>
        public bool HasFallingObstacleRecipe()
        {
            for(int i=0; i<this.goal.recipes.Count; i++){
                foreach (var key in this.goal.recipes[i].data.Keys)
                {
                    if(key.HasState(Recipe.RecipeState.RecipeStateThirsty)){
                        return true;
                    }
                }
            }
            float thirstProbability = 0.0f;
            if(this.recipeProbabilities != null && this.recipeProbabilities.data != null){
                if (this.recipeProbabilities.data.ContainsKey("Thirsty")) {
                    thirstProbability = this.recipeProbabilities.data["Thirsty"];
                    if (thirstProbability > 0.0f) {
                        return true;
                    }
                }
            }
            return false;
        }

        public bool ContainsVortexForRecipeType(Recipe.RecipeType recipeType)
        {
            // Slots are checked in list order and the first matching vortex ends the search.
            for(int i=0; i<this.slots.Count; i++){
                AppTileSlotMessage tileSlot = this.slots[i];
                
                // Ignore any tiles in the buffer than hold ingredients
                if (tileSlot.TileSlot.y > 9)
                {
                    continue;
                }

                // The explicit cast throws if the slot holds a tile of another class; a null tile
                // passes the cast and is skipped below.
                AppTileMessage startingTile = (AppTileMessage)tileSlot.TileSlot.tile;
                if (startingTile == null)
                {
                    continue;
                }

                if(startingTile.primary.type != TilePrimaryPropertyType.Vortex){
                    continue;
                }

                if (startingTile.primary.vortex.MatchesRecipe(recipeType))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
