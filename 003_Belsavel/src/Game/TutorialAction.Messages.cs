/*
 * Protobuf messages for tutorial steps: an action message whose actionType picks one payload, a
 * swap payload with two slot coordinates, and a boost payload with one slot coordinate.
 */
using System;
using Belsavel.Core.Protobuf;
using Belsavel.Puzzle;
using ProtoBuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoContract]
	public class TutorialActionMessage: ProtobufMessage
	{
		[ProtoMember(1)]
		public TutorialActionType actionType;

		[ProtoMember(2)]
		public TutorialActionSwapMessage swap;

		[ProtoMember(3)]
		public TutorialActionUseBoostOnSlotMessage useBoostOnSlot;

		public TutorialActionMessage() 
		{
		}
		
		/// <summary>
		/// Returns the payload for SwapTiles or UseSlotPowerUp, and null for every other action
		/// type whatever fields are set.
		/// </summary>
		public ProtobufMessage Action()
		{
			switch (actionType)
			{
				case TutorialActionType.TutorialActionTypeSwapTiles:
					return swap;
				
				case TutorialActionType.TutorialActionTypeUseSlotPowerUp:
					return useBoostOnSlot;
				
				default:
					break;
			}
			
			return null;
		}
	}

	[Serializable]
	[ProtoContract]
	public class TutorialActionSwapMessage: ProtobufMessage
	{
		[ProtoMember(1)]
		public int slot1X;
		
		[ProtoMember(2)]
		public int slot1Y;
		
		[ProtoMember(3)]
		public int slot2X;
		
		[ProtoMember(4)]
		public int slot2Y;

		public TutorialActionSwapMessage() 
		{
		}
	}

	[Serializable]
	[ProtoContract]
	public class TutorialActionUseBoostOnSlotMessage: ProtobufMessage
	{
		[ProtoMember(1)]
		public int slotX;
		
		[ProtoMember(2)]
		public int slotY;
		
		public TutorialActionUseBoostOnSlotMessage() 
		{
		}
	}
}
