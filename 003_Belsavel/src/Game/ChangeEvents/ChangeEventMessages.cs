/*
 * Defines protobuf-net messages for declining a connect prompt, starting a level and finishing
 * one, each implementing IChangeEvent. Each message carries a ChangeEventMessage as field 1,
 * marked required, and its constructor creates that object so it is set before anything is
 * assigned or serialized. The finish message adds many numbered level statistics after that shared
 * field.
 */
using System.Collections.Generic;
using ProtoBuf;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.ChangeEvents {
    [ProtoContract]
    public  class DeclinedFBConnectChangeEventMessage : ProtobufMessage, IChangeEvent {
        [ProtoMember(1, Name = @"changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; internal set; }

        /// <summary>
        /// Creating the required field here means a freshly built message already has a
        /// ChangeEventMessage to write.
        /// </summary>
        public DeclinedFBConnectChangeEventMessage() {
            this.ChangeEventMessage = new ChangeEventMessage();
        }

    }

    [ProtoContract]
    public  class FinishLevelChangeEventMessage : ProtobufMessage, IChangeEvent {
        [ProtoMember(1, Name = @"changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; private set; }

        public FinishLevelChangeEventMessage() {
            this.ChangeEventMessage = new ChangeEventMessage();
        }

        /// <summary>
        /// The numbers from 2 onward form the wire contract, so renumbering or reusing one breaks
        /// reading of data written earlier.
        /// </summary>
        [ProtoMember(2)] public int levelNumber;

        [ProtoMember(3)] public int score;

        [ProtoMember(4)] public int stars;

        [ProtoMember(5)] public int movesMade;

        [ProtoMember(6)] public int timesReshuffled;

        [ProtoMember(7)] public int resourcesAtEndOfGame;

        /// <summary>
        /// Neither list is created by the constructor, so both stay null unless assigned or filled
        /// by deserialization.
        /// </summary>
        [ProtoMember(8)] public List<int> allItemsUsed;

        [ProtoMember(9)] public List<int> allPaidItemsUsed;

        [ProtoMember(10)] public int revision;

        [ProtoMember(11)] public int winConditionRemaining;

        [ProtoMember(12)] public bool leftGameEarly;

        [ProtoMember(13)] public int attempts;

        [ProtoMember(14)] public int seed;

        [ProtoMember(15)] public int goalType;

        [ProtoMember(16)] public int startingMoves;

        [ProtoMember(17)] public string goalProgress;

        [ProtoMember(18)] public List<int> acquiredBabies;


        [ProtoMember(19)]
        public int favorSpent;
        [ProtoMember(20)]
        public int replayTokensEarned;
        [ProtoMember(21)]
        public int globalEventPointsEarned;
        /// <summary>
        /// This is the only 64-bit field in the message; every other counter is an int.
        /// </summary>
        [ProtoMember(22)]
        public long globalEventRewardedPoints;
        [ProtoMember(23)]
        public int globalEventPromotionEventId;
        [ProtoMember(24)]
        public string matchedTileCountLogString;
    }

    [ProtoContract]
    public  class StartLevelChangeEventMessage : ProtobufMessage, IChangeEvent {
        [ProtoMember(1, Name = @"changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; private set; }

        public StartLevelChangeEventMessage() {
            this.ChangeEventMessage = new ChangeEventMessage();
        }

        /// <summary>
        /// Unlike the finish message, this one carries only the level number beyond the shared
        /// field.
        /// </summary>
        [ProtoMember(2)] public int levelNumber;

    }
}
