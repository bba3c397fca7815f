/*
 * Protobuf message that pairs a decoration node id with a prefab name.
 */
using System;

namespace Belsavel.DecorationNodes
{
	using Core.Protobuf;
	using ProtoBuf;

	[Serializable]
	[ProtoContract]
	public class DecorationNodeMessage : ProtobufMessage {
		[ProtoMember( 1 )]
		public int nodeId;

		[ProtoMember( 2 )]
		public string prefabName;
	}
}
