/*
 * A protobuf record of one boost sale package: the boost and quantity sold, the sale price and
 * text, the sale length, two arrays of criteria ids and an active flag.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Items
{
	[Serializable]
	[ProtoContract]
	public class BoostSalePackageMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int boostId;
		[ProtoMember(3)]
		public int quantity;
		[ProtoMember(4)]
		public int salePrice;
		[ProtoMember(5)]
		public string saleString;
		[ProtoMember(6)]
		public long saleLength;
		[ProtoMember(7)]
		public int[] packageCriteria;
		[ProtoMember(8)]
		public int[] saleCriteria;
		[ProtoMember(9)]
		public bool isActive;
	}
}
