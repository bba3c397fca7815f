/*
 * Protobuf cell target of a tutorial action: cellId and itemId, which TutorialActionCellInfo
 * reads, plus category and subcategory.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Tutorials
{
	[Serializable]
	[ProtoContract]
	public class TutorialActionCellInfoMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public ulong cellId;
		[ProtoMember(2)]
		public int itemId;
		[ProtoMember(3)]
		public int category;
		[ProtoMember(4)]
		public int subcategory;
	}
}
