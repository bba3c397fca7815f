/*
 * Protobuf message that pairs one promotion event id with an int-to-int dictionary of level beaten
 * counts. The id constructor also creates an empty dictionary so it can be filled at once; the
 * parameterless one leaves it null.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core
{
    [Serializable]
    [ProtoContract]
    public class GlobalEventClientLevelBeatenCountMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int promotionEventId;
        [ProtoMember(2)]
        public IntToIntDictionaryMessage levelBeatenCountDictionary;

        public GlobalEventClientLevelBeatenCountMessage() {}

        public GlobalEventClientLevelBeatenCountMessage(int promotionEventId) : this()
        {
            this.promotionEventId = promotionEventId;
            levelBeatenCountDictionary = new IntToIntDictionaryMessage();
        }
    }
}
