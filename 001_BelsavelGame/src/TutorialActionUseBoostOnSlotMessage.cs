/*
 * A protobuf message holding the X and Y coordinates of one slot for a tutorial boost.
 */
using System;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoBuf.ProtoContract]
	public class TutorialActionUseBoostOnSlotMessage : ProtobufMessage
    {
		[ProtoBuf.ProtoMember(1)]
        public int slotX;

		[ProtoBuf.ProtoMember(2)]
		public int slotY;
		}
}
