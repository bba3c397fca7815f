/*
 * Protobuf request describing an App Store purchase. It carries product and transaction
 * identifiers, the receipt, status, quantity, local price and currency code, plus the shared
 * request header, purchase start time and membership id.
 */
using UnityEngine;
using ProtoBuf;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.Protobuf;


namespace Belsavel.Shop
{
	[ProtoContract]
	public class AppleStoreTransactionMessage : ProtobufMessage, IAPIRequest, ISerializableByteArray
	{
		[ProtoMember(1, Name = ("requestMessage"), IsRequired = true)]
		public RequestMessage RequestMessage { get; set; }

		[ProtoMember(2)]
		public string productIdentifier;

		[ProtoMember(3)]
		public string transactionIdentifier;

		[ProtoMember(4)]
		public string transactionReceipt;

		[ProtoMember(5)]
		public string status;
		
		[ProtoMember(6)]
		public int quantity;

		[ProtoMember(7)]
		public string localPrice;

		[ProtoMember(8)]
		public string currencyCode;

		/// <summary>
		/// Tags are numbered per message. These fields match the Amazon request's start-time and
		/// membership fields in meaning, but use tags 9 and 10 here instead of 5 and 6.
		/// </summary>
		[ProtoMember(9)]
		public long purchaseStartTime;
		[ProtoMember(10)]
		public int membershipId;
	}
}
