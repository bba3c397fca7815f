/*
 * Protobuf record of one bundle: its id, the store product id it is sold under, its currency
 * amount group, and display fields for order, icon, banner, sale percentage and bonus amount.
 */
using System;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using ProtoBuf;

namespace Belsavel.CurrencyGroupBundles
{
	[Serializable]
	[ProtoContract]
	public class CurrencyGroupBundleDataMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int bundleId;
		[ProtoMember(2)]
		public string storeProductId;
		[ProtoMember(3)]
		public GameCurrencyAmountGroupMessage currencyAmounts;
		[ProtoMember(4)]
		public int displayIndex;
		[ProtoMember(5)]
		public string iconPrefabName;
		[ProtoMember(6)]
		public int bannerType;
		[ProtoMember(7)]
		public int salePercentage;
		[ProtoMember(8)]
		public int displayBonusAmount;
	}
}
