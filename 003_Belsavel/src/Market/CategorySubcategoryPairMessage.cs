/*
 * Protobuf message that pairs a category number with a subcategory number; the parameterless
 * constructor is there for deserialization, and the other one fills both fields.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Market
{
	[ProtoContract]
	[System.Serializable]
	public class CategorySubcategoryPairMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int category;
		[ProtoMember(2)]
		public int subcategory;
		public CategorySubcategoryPairMessage(){}

		public CategorySubcategoryPairMessage(int inCategory, int inSubcategory)
		{
			category = inCategory;
			subcategory = inSubcategory;
		}
	}
}
