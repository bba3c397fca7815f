/*
 * Protobuf message pairing a summary key with a string-to-int dictionary of values.
 */
using ProtoBuf;
using System;
using Belsavel.Core.Protobuf;

namespace Belsavel.Items
{
    [Serializable, ProtoContract]
    public class BoardItemSummaryMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public string summaryKey;

        [ProtoMember(2)]
        public StringToIntDictionaryMessage summaryDictionary;
    }
}
