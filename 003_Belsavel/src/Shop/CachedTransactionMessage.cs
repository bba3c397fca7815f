/*
 * Records store transactions. Each entry pairs a product id and a transaction id with its API
 * request, wrapped in a self-describing message, and the list message groups the entries.
 */
using ProtoBuf;
using System.Collections.Generic;

using Belsavel.Core;
using Belsavel.Core.Protobuf;
namespace Belsavel.Shop
{
	[ProtoContract]
	public class CachedTransactionMessage : ProtobufMessage
	{
		[ProtoMember(1)] public string productId;
		[ProtoMember(2)] public string transactionId;
		[ProtoMember(3)] public SelfDescribingProtobufMessage apiRequestMessage;
	}


	[ProtoContract]
	public class CachedTransactionListMessage : ProtobufMessage
	{		
		/// <summary>
		/// Initialised so that a newly built list message starts empty rather than null.
		/// </summary>
		[ProtoMember(1)] public List<CachedTransactionMessage> transactions = new List<CachedTransactionMessage>();
	}

}
