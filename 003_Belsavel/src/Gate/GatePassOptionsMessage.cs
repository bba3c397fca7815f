/*
 * Protobuf flags that say which ways to pass a gate are offered: gems, time, friends or a currency
 * cost.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Gate
{
	[Serializable]
	[ProtoContract]
	public class GatePassOptionsMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public bool passWithGems;
		[ProtoMember(2)]
		public bool passWithTime;
		[ProtoMember(3)]
		public bool passWithFriends;
		[ProtoMember(4)]
		public bool passWithCurrencyCost;
	}
}
