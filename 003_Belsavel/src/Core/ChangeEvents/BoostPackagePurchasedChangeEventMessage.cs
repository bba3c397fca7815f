/*
 * Change event for a boost package purchase. It carries the package, the gems charged, a power up
 * quantity type, whether it was a limited time sale, the level, and whether it happened in game.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [Serializable]
    [ProtoContract]
    public class BoostPackagePurchasedChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        public BoostPackagePurchasedChangeEventMessage() { ChangeEventMessage = new ChangeEventMessage(); }

        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; set; }
        [ProtoMember(2)]
        public int packageId;
        [ProtoMember(3)]
        public int gemsCharged;
        [ProtoMember(4)]
        public int powerUpQuantityType;
        [ProtoMember(5)]
        public bool isLimitedTimeSale;
        [ProtoMember(6)]
        public int levelId;
        [ProtoMember(7)]
        public bool isInGame;
    }
}
