/*
 * Declares one quest task: the quest and index it belongs to, its action and criteria, a target
 * value and delta, and the cost and item reward tied to skipping it.
 */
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
        public int questId;
        [ProtoMember(2)]
        public int taskIndex;
        [ProtoMember(3)]
        public string action;
        /// <summary>
        /// protobuf-net writes nothing for an empty array, so criteria may read back as null.
        /// </summary>
        [ProtoMember(4)]
        public QuestCriterionMessage[] criteria;
        [ProtoMember(5)]
        public double value;
        [ProtoMember(6)]
        public double delta;
        [ProtoMember(7)]
        public int skipCost;
        [ProtoMember(8)]
        public int skipRewardItemId;
        [ProtoMember(9)]
        public int skipRewardItemQuantity;
    }
}
