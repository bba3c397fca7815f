/*
 * Protobuf message for one market category slot: its category ids, a name, an image string and a
 * list of category and subcategory pairs.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Market
{
	[ProtoContract]
	[System.Serializable]
	public class CategorySlotMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int[] category;
		[ProtoMember(2)]
		public string name;
		[ProtoMember(3)]
		public string image;
		[ProtoMember(4)]
		public CategorySubcategoryPairMessage[] categorySubcategoryPairs;

		public CategorySlotMessage(){}
	}
}
