/*
 * An API request that saves a world. It carries the world's id and name, a rectangle given by
 * position, width and height, a minimap icon name and the ids of the levels in the world.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core.API;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Puzzle
{
	[Serializable]
	[ProtoContract]
	public class SaveWorldMessage : ProtobufMessage, IAPIRequest
	{
		[ProtoMember(1, IsRequired = true, Name = "requestMessage")]
		public RequestMessage RequestMessage { get; set; }
		[ProtoMember(2)]
		public int id;
		[ProtoMember(3)]
		public string worldName;
		[ProtoMember(4)]
		public float positionX;
		[ProtoMember(5)]
		public float positionY;
		[ProtoMember(6)]
		public float width;
		[ProtoMember(7)]
		public float height;
		[ProtoMember(8)]
		public string minimapIcon;
		[ProtoMember(9)]
		public List<int> levels;
	}
}
