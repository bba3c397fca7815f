/*
 * An API request that saves an edited level: the level's id, its level JSON as raw bytes, a name,
 * comments and a resource amount, sent after the required request header.
 */
using System;
using Belsavel.Core.API;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Puzzle
{
	[Serializable]
	[ProtoContract]
	public class SaveEditedLevelDataMessage : ProtobufMessage, IAPIRequest
	{
		[ProtoMember(1, IsRequired = true, Name = "requestMessage")]
		public RequestMessage RequestMessage { get; set; }
		[ProtoMember(2)]
		public int levelId;
		[ProtoMember(3)]
		public byte[] levelJson;
		[ProtoMember(4)]
		public string name;
		[ProtoMember(5)]
		public string comments;
		[ProtoMember(6)]
		public int resourceAmount;
	}
}
