/*
 * Protobuf wrapper that adds a float gold-per-friend value, defaulting to zero, to a shared gate
 * message that starts null.
 */
using System;
using Belsavel.Core.Protobuf;
using Belsavel.Gate;
using ProtoBuf;

namespace Belsavel.Game.Gate
{
	[ProtoContract(), Serializable()]
	public class AppGateMessage : ProtobufMessage
	{
	
		[ProtoMember(1)]
		public GateMessage gateMessage = null;
	
		[ProtoMember(2)]
		public float goldPerFriend = 0.0f;
	
	}
}
