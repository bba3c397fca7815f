/*
 * Carries a storage item's capacity as a single protobuf field.
 */
using ProtoBuf;
using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.Items
{
	[System.Serializable]
    [ProtoContract]
	public class StorageItemMessage : ProtobufMessage {
		[ProtoMember(1)]
		public int capacity;
	}
}
