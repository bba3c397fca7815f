/*
 * Carries a three-float vector as protobuf fields x, y and z, numbered 1 to 3.
 */
using System;
using ProtoBuf;

namespace Belsavel.Core.Protobuf
{
	[Serializable]
	[ProtoContract]
	public class Vector3Message : ProtobufMessage
	{
		[ProtoMember(1)]
		public float x;

		[ProtoMember(2)]
		public float y;

		[ProtoMember(3)]
		public float z;
	}
}
