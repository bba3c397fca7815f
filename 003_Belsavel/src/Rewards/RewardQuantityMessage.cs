/*
 * A protobuf message that pairs one reward message with how many of it are given, in fields 1 and
 * 2.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Rewards
{
    [Serializable]
    [ProtoContract]
    public class RewardQuantityMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public RewardMessage rewardMessage;
        [ProtoMember(2)]
        public int quantity;
    }
}
