/*
 * A protobuf message that holds one reward as two integers: its type in field 1 and its value in
 * field 2.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Rewards
{
    [Serializable]
    [ProtoContract]
    public class RewardMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int rewardType;
        [ProtoMember(2)]
        public int value;
    }
}
