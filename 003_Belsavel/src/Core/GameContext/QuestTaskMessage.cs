using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.GameContext
{
    [Serializable]
    [ProtoContract]
    public class QuestTaskMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public string action;
        [ProtoMember(2)]
        public object /*H2B-UNRESOLVED*/ criteria;
        [ProtoMember(3)]
        public object /*H2B-UNRESOLVED*/ skipRewardItemQuantity;
        [ProtoMember(4)]
        public object /*H2B-UNRESOLVED*/ skipRewardItemId;
        [ProtoMember(5)]
        public object /*H2B-UNRESOLVED*/ questId;
        [ProtoMember(6)]
        public object /*H2B-UNRESOLVED*/ value;
        [ProtoMember(7)]
        public object /*H2B-UNRESOLVED*/ delta;
        [ProtoMember(8)]
        public object /*H2B-UNRESOLVED*/ skipCost;
        [ProtoMember(9)]
        public object /*H2B-UNRESOLVED*/ taskIndex;
    }
}
