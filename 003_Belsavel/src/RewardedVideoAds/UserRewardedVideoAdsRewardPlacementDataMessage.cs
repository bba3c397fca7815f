/*
 * One placement's user data: the placement id and a balance, both plain ints.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.RewardedVideoAds
{
    [Serializable]
    [ProtoContract]
    public class UserRewardedVideoAdsRewardPlacementDataMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int placementId;
        [ProtoMember(2)]
        public int balance;
    }
}
