using System;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Puzzle
{
	[Serializable]
	[ProtoContract]
	public class SaveWorldMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public List<int> levels;
		[ProtoMember(2)]
		public string minimapIcon;
		[ProtoMember(3)]
		public string worldName;
		[ProtoMember(4)]
		public float positionY;
		[ProtoMember(5)]
		public float positionX;
		[ProtoMember(6)]
		public float width;
		[ProtoMember(7)]
		public float height;
		[ProtoMember(8)]
		public int id;
	}
}
