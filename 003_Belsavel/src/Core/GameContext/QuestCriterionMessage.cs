/*
 * Declares one criterion of a quest task: a name, category and subcategory codes, an exact target
 * string, an item id and a rating.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.GameContext
{
    [Serializable]
    [ProtoContract]
    public class QuestCriterionMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public string name;
        [ProtoMember(2)]
        public int category;
        [ProtoMember(3)]
        public string exactTarget;
        [ProtoMember(4)]
        public int itemId;
        [ProtoMember(5)]
        public int subcategory;
        [ProtoMember(6)]
        public int rating;
    }
}
