using System;
using Belsavel.Core.Protobuf;
using Belsavel.Items;
using ProtoBuf;

namespace Belsavel.OrderBoard
{
	/// <summary>
	/// Item rewards as a repeated field; it may be null when none arrive.
	/// </summary>
	[Serializable]
	[ProtoContract]
	public class OrderItemRewardsComponentMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public ItemQuantityMessage[] itemRewards;
	}
}
