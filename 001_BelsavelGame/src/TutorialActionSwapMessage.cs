/*
 * A protobuf message giving the grid coordinates of two slots for a tutorial swap, as two X and Y
 * pairs.
 */
using System;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoBuf.ProtoContract]
	public class TutorialActionSwapMessage : ProtobufMessage
    {
		[ProtoBuf.ProtoMember(1)]
        public int slot1X;

		[ProtoBuf.ProtoMember(2)]
		public int slot1Y;

		[ProtoBuf.ProtoMember(3)]
		public int slot2X;

		[ProtoBuf.ProtoMember(4)]
		public int slot2Y;
		}
}
