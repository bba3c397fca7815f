using System;
using ProtoBuf;

namespace Belsavel.Core.Protobuf
{
	// Arrays of plain values, used as the values of map messages (one repeated field, data).

	[Serializable]
	[ProtoContract]
	public class IntArrayMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int[] data;
	}

	[Serializable]
	[ProtoContract]
	public class LongArrayMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public long[] data;
	}

	[Serializable]
	[ProtoContract]
	public class StringArrayMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public string[] data;
	}
}
