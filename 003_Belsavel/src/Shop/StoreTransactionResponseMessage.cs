/*
 * Reply to a store transaction submission. It lists the ids and the product ids reported as
 * processed.
 */
using ProtoBuf;
using System.Collections.Generic;

using Belsavel.Core;
using Belsavel.Core.Protobuf;
namespace Belsavel.Shop
{
	[ProtoContract]
	public class StoreTransactionResponseMessage : ProtobufMessage
	{
		[ProtoMember(1)] public List<string> processedIds;
		[ProtoMember(2)] public List<string> processedProductIds;

		/// <summary>
		/// Both lists start empty, so callers can read them without null checks.
		/// </summary>
		public StoreTransactionResponseMessage()
		{
			this.processedIds = new List<string>();
			this.processedProductIds = new List<string>();
		}
	}
}
