/*
 * Protobuf-serialized description of one world: its id, name, minimap icon and an integer array of
 * levels, as fields 1 to 4.
 */
using Belsavel.Core.Protobuf;
using System;

namespace Belsavel.Game
{
	[ProtoBuf.ProtoContract]
	[System.Serializable]
	public class MetaWorldMessage : ProtobufMessage
	{
		[ProtoBuf.ProtoMember(1)]
		public int id;
		
		[ProtoBuf.ProtoMember(2)]
		public string worldName;
		
		[ProtoBuf.ProtoMember(3)]
		public string minimapIcon;
		
		[ProtoBuf.ProtoMember(4)]
		public int[] levels;
	}
}
