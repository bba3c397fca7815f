/*
 * Defines one reward group bundle for sale: its id, the store product id it sells under, name,
 * banner type, discount percent, display priority and the reward group it contains.
 */
using System;
using Belsavel.Core.Protobuf;
using Belsavel.Rewards;
using ProtoBuf;

namespace Belsavel.RewardGroupBundles
{
    [Serializable]
    [ProtoContract]
    public class RewardGroupBundleMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int bundleId;
        [ProtoMember(2)]
        public string storeProductId;
        [ProtoMember(3)]
        public string name;
        [ProtoMember(4)]
        public int bannerType;
        [ProtoMember(5)]
        public int discountPercent;
        [ProtoMember(6)]
        public int displayPriority;
        [ProtoMember(7)]
        public RewardGroupMessage rewardGroupMessage;
    }
}
