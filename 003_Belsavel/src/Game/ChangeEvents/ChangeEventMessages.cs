using System.Collections.Generic;
using ProtoBuf;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.ChangeEvents {
    /// <summary>
    /// protobuf-net matches fields by tag number, so existing tags must never be renumbered or
    /// reused; new fields need fresh numbers.
    /// </summary>
    [ProtoContract]
    public  class AppBuyItemChangeEventMessage : ProtobufMessage, IChangeEvent {
        /// <summary>
        /// Tag 1 is the shared envelope in every change event; IsRequired makes it always written,
        /// even when its contents are default.
        /// </summary>
        [ProtoMember(1, Name = @"changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; private set; }

        /// <summary>
        /// The envelope is created here so it is never null when serialized; its setter is private,
        /// so deserialization is what fills it.
        /// </summary>
        public AppBuyItemChangeEventMessage() {
            this.ChangeEventMessage = new ChangeEventMessage();
        }

        [ProtoMember(2)] public int itemId;

        [ProtoMember(3)] public int quantity;

    }

    [ProtoContract]
    public  class AppUseItemChangeEventMessage : ProtobufMessage, IChangeEvent {
        [ProtoMember(1, Name = @"changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; private set; }

        public AppUseItemChangeEventMessage() {
            this.ChangeEventMessage = new ChangeEventMessage();
        }

        [ProtoMember(2)] public int itemId;

        [ProtoMember(3)] public int bonusType;

        [ProtoMember(4)] public int levelId;

        [ProtoMember(5)] public int quantity;

    }

    [ProtoContract]
    public  class DeclinedFBConnectChangeEventMessage : ProtobufMessage, IChangeEvent {
        [ProtoMember(1, Name = @"changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; private set; }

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

        [ProtoMember(2)] public int levelNumber;

        [ProtoMember(3)] public int score;

        [ProtoMember(4)] public int stars;

        [ProtoMember(5)] public int movesMade;

        [ProtoMember(6)] public int timesReshuffled;

        [ProtoMember(7)] public int resourcesAtEndOfGame;

        /// <summary>
        /// protobuf-net leaves this list null when no elements arrive, so readers must handle null
        /// as well as empty.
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

        /// <summary>
        /// Strings are skipped on the wire when null.
        /// </summary>
        [ProtoMember(17)] public string goalProgress;

        [ProtoMember(18)] public List<int> acquiredBabies;

    }

    [ProtoContract]
    public  class StartLevelChangeEventMessage : ProtobufMessage, IChangeEvent {
        [ProtoMember(1, Name = @"changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; private set; }

        public StartLevelChangeEventMessage() {
            this.ChangeEventMessage = new ChangeEventMessage();
        }

        [ProtoMember(2)] public int levelNumber;

    }

    [ProtoContract]
    public  class UpdateNewBabiesSeenChangeEventMessage : ProtobufMessage, IChangeEvent {
        [ProtoMember(1, Name = @"changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; private set; }

        public UpdateNewBabiesSeenChangeEventMessage() {
            this.ChangeEventMessage = new ChangeEventMessage();
        }

        /// <summary>
        /// Maps baby id to a dialog-seen flag; null means the field is left out of the message.
        /// </summary>
        [ProtoMember(2)] public IntToIntDictionaryMessage babyIdToDialogSeenFlagMap;

    }
}
