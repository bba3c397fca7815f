/*
 * Protobuf craft details for a tutorial action: craft id, fertilize flag, item id and quantity, in
 * fields 1 to 4.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Tutorials
{
	[Serializable]
	[ProtoContract]
	public class TutorialActionCraftInfoMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int craftId;
		[ProtoMember(2)]
		public bool fertilize;
		[ProtoMember(3)]
		public int itemId;
		[ProtoMember(4)]
		public int quantity;
	}
}
