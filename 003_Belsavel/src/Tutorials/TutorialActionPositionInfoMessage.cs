/*
 * Protobuf placement for a tutorial action: a distance, position, rotation and scale as separate
 * x, y, z floats, a Direction and an Anchor. TutorialActionPositionInfo reads only the position,
 * direction and distance.
 */
using System;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Tutorials
{
	[Serializable]
	[ProtoContract]
	public class TutorialActionPositionInfoMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public float distance;
		[ProtoMember(2)]
		public float xPosition;
		[ProtoMember(3)]
		public float yPosition;
		[ProtoMember(4)]
		public float zPosition;
		[ProtoMember(5)]
		public float xRotation;
		[ProtoMember(6)]
		public float yRotation;
		[ProtoMember(7)]
		public float zRotation;
		[ProtoMember(8)]
		public Direction direction;
		[ProtoMember(9)]
		public Anchor anchor;
		[ProtoMember(10)]
		public float xScale;
		[ProtoMember(11)]
		public float yScale;
		[ProtoMember(12)]
		public float zScale;
	}
}
