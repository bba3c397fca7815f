/*
 * Change event for a triggered boost limited time sale. It carries the package, the current gem
 * count, the trigger time, whether it happened in game, and the level.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [Serializable]
    [ProtoContract]
    public class BoostLimitedTimeSaleTriggeredChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        /// <summary>
        /// The envelope exists from construction, so AddChangeEvent can stamp a version on it
        /// without a null check.
        /// </summary>
        public BoostLimitedTimeSaleTriggeredChangeEventMessage() { ChangeEventMessage = new ChangeEventMessage(); }

        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; set; }
        [ProtoMember(2)]
        public int packageId;
        [ProtoMember(3)]
        public int currentGems;
        [ProtoMember(4)]
        public long triggerTime;
        [ProtoMember(5)]
        public bool isInGame;
        [ProtoMember(6)]
        public int levelId;
    }
}
