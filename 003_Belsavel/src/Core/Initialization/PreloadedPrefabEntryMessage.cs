/*
 * Protobuf contract for one preload entry: a prefab name, how many instances to preload, and two
 * pool key strings in fields 1 to 4.
 */
using Belsavel.Core.Initialization;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.Initialization {
	[ProtoContract]
	public class PreloadedPrefabEntryMessage : ProtobufMessage {
		[ProtoMember(1)]
		public string prefabName;
	
		[ProtoMember(2)]
		public int preloadedAmount;

		[ProtoMember(3)]
		public string poolKey;
		[ProtoMember(4)]
		public string objectPoolKey;
	}
	
}
