/*
 * A protobuf record of progress on one gate, matched by sourceId: the time it was reached, plus
 * lists of friend invites and third-party ids.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Gate
{
	[Serializable]
	[ProtoContract]
	public class GateProgressMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int sourceId;
		[ProtoMember(2)]
		public int timeReached;
		[ProtoMember(3)]
		public List<string> friendInvites;
		[ProtoMember(4)]
		public List<string> thirdPartyIds;
	}
}
