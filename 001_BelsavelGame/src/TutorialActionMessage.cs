/*
 * A protobuf message for one tutorial action: an integer action type, plus optional swap or
 * boost-on-slot details.
 */
using System;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoBuf.ProtoContract]
	public class TutorialActionMessage : ProtobufMessage
    {
		[ProtoBuf.ProtoMember(1)]
        public int actionType;

		[ProtoBuf.ProtoMember(2)]
		public TutorialActionSwapMessage swap;

		[ProtoBuf.ProtoMember(3)]
		public TutorialActionUseBoostOnSlotMessage useBoostOnSlot;
		}
}
