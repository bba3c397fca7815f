/*
 * Pairs a part id with a quantity as protobuf fields 1 and 2.
 */
using ProtoBuf;
using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.Items {
	[System.Serializable]
	[ProtoContract]
	public class ItemPartMessage : ProtobufMessage {
		[ProtoMember(1)]
		public int partId;

		[ProtoMember(2)]
		public int quantity;
	}
}
