/*
 * Protobuf message carrying one board's id together with its list of keyed item summaries.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.Items
{
    [Serializable, ProtoContract]
    public class BoardItemSummariesMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int boardId;

        [ProtoMember(2)]
        public List<BoardItemSummaryMessage> summaries;
    }
}
