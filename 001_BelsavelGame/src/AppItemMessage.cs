/*
 * Wraps a base item message with extra shop fields under protobuf numbers 1 to 6: a bonus type and
 * amount, two separate integer costs and a description. Reference fields stay null when absent.
 */
using System;
using ProtoBuf;
using Belsavel.Core.Protobuf;
using Belsavel.Items;

namespace Belsavel.Game
{
    [Serializable]
    [ProtoContract]
    public class AppItemMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public ItemMessage baseItem = null;

        [ProtoMember(2)]
        public BonusType bonusType;
        
        [ProtoMember(3)]
        public float bonusAmount = 0;
        
        [ProtoMember(4)]
        public int cost = 0;
        
        [ProtoMember(5)]
        public int favorCost = 0;

        [ProtoMember(6)]
        public string description = null;
    }
}
