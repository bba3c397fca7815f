/*
 * Protobuf request that carries an Amazon purchase (user id, token, sku) with the shared request
 * header, purchase start time and membership id.
 */
using UnityEngine;
using ProtoBuf;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.Protobuf;

namespace Belsavel.Shop
{
	[ProtoContract]
	public class AmazonMarketTransactionMessage : ProtobufMessage, IAPIRequest, ISerializableByteArray
	{
		/// <summary>
		/// IsRequired means the header is always written and must be present when the message is
		/// read back.
		/// </summary>
		[ProtoMember(1, Name = ("requestMessage"), IsRequired = true)]
		public RequestMessage RequestMessage { get; set; }

		[ProtoMember(2)]
		public string userId;

		[ProtoMember(3)]
		public string token;

		[ProtoMember(4)]
		public string sku;

		[ProtoMember(5)]
		public long purchaseStartTime;
		[ProtoMember(6)]
		public int membershipId;
	}
}
