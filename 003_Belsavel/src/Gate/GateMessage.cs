/*
 * A protobuf record of one gate: its sourceId and its gem, friend, maturity-time and currency
 * requirements. The field numbers fix the wire format.
 */
using System;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using ProtoBuf;

namespace Belsavel.Gate
{
	[Serializable]
	[ProtoContract]
	public class GateMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int sourceId;
		[ProtoMember(2)]
		public int requiredGems;
		[ProtoMember(3)]
		public int requiredFriends;
		[ProtoMember(4)]
		public int maturityTime;
		[ProtoMember(5)]
		public GameCurrencyAmountGroupMessage currencyCost;
	}
}
