/*
 * Wraps a list of per-board item summaries as protobuf field 1; the list starts null until
 * assigned.
 */
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using ProtoBuf;
using System.Collections.Generic;

namespace Belsavel.Items {
	[System.Serializable]
	[ProtoContract]
	public class ItemSummariesMessage : ProtobufMessage {
		[ProtoMember(1)]
		public List<BoardItemSummariesMessage> boardSummaries;
	}
}
