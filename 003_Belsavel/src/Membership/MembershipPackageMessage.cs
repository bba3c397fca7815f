using System;
using Belsavel.Core.Protobuf;
using Belsavel.Items;
using ProtoBuf;

namespace Belsavel.Membership
{
    /// <summary>
    /// A membership offer. Initial and recurring rewards are separate item lists, and collection is
    /// set by an interval plus an offset. The string-to-string maps in fields 10 and 11 hold
    /// display data and stay null when they are not sent.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class MembershipPackageMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int membershipId;
        [ProtoMember(2)]
        public int duration;
        [ProtoMember(3)]
        public int collectionInterval;
        [ProtoMember(4)]
        public int collectionTimeOffset;
        [ProtoMember(5)]
        public ItemQuantityListMessage initialRewards;
        [ProtoMember(6)]
        public ItemQuantityListMessage recurringRewards;
        [ProtoMember(7)]
        public int priceTier;
        [ProtoMember(8)]
        public int displayPriority;
        [ProtoMember(9)]
        public bool isUserEligible;
        [ProtoMember(10)]
        public StringToStringDictionaryMessage displayImageInfo;
        [ProtoMember(11)]
        public StringToStringDictionaryMessage displayTextInfo;
        [ProtoMember(12)]
        public int membershipType;
    }
}
