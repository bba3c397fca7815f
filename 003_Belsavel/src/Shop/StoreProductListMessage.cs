/*
 * Protobuf schema for the store catalogue: an array of product entries plus a map from int keys to
 * string-to-string dictionaries. Each product carries an id, type, amount, price tiers, discount,
 * flags, display name, image, banner type and two currency reward groups.
 */
using System;
using UnityEngine;
using ProtoBuf;
using Belsavel.Core.Protobuf;
using Belsavel.Core;
using Belsavel.Core.API;

namespace Belsavel.Shop
{
	[Serializable]
	[ProtoContract]
	public class StoreProductListMessage : ProtobufMessage 
	{
		/// <summary>
		/// OverwriteList makes deserialising replace any existing array instead of appending to it.
		/// </summary>
		[ProtoMember(1, OverwriteList = true )] 		public StoreProductMessage[] products;
		[ProtoMember(2)]								public StoreProductTypeToMapMessage productsByType;
	}
	
	[Serializable]
	[ProtoContract]
	public class StoreProductMessage : ProtobufMessage
	{ 	
		[ProtoMember(1)] public string productId;
		[ProtoMember(2)] public int productType;
		[ProtoMember(3)] public int amount;
		[ProtoMember(4)] public int priceTier;
		[ProtoMember(5)] public int costPriceTier;
		[ProtoMember(6)] public int discount;
		[ProtoMember(7)] public int flags;
		[ProtoMember(8)] public string displayName;
		[ProtoMember(9)] public string productImage;
		[ProtoMember(10)] public int bannerType;
		
		/// <summary>
		/// Any positive discount counts. Zero or a negative value means the product is not
		/// discounted.
		/// </summary>
		public bool IsDiscounted { get { return discount > 0; }}

		[ProtoMember(11)]
		public Belsavel.Currency.GameCurrencyAmountGroupMessage currencyRewardGroupMessage;
		[ProtoMember(12)]
		public Belsavel.Currency.GameCurrencyAmountGroupMessage saleCurrencyRewardGroupMessage;
	}
	
	[Serializable]
	[ProtoContractTemplate]
	public class StoreProductTypeToMapMessage : ProtobufDictionary<int, StringToStringDictionaryMessage> {}
	
}
