/*
 * Protobuf message for one conveyor belt section: a grid cell and its direction, with copying and
 * value equality over all three fields.
 */
using System;
using Belsavel.Core.Protobuf;
using Belsavel.Game;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoBuf.ProtoContract]
	public class ConveyorBeltSectionMessage : ProtobufMessage
	{
		[ProtoBuf.ProtoMember(1)]
		public int x;
		
		[ProtoBuf.ProtoMember(2)]
		public int y;

		[ProtoBuf.ProtoMember(3)]
		public ConveyorBeltDirection direction;

		public ConveyorBeltSectionMessage() 
		{
		}

		/// <summary>
		/// Used by ConveyorBeltMessage's copy constructor to clone each section.
		/// </summary>
		public ConveyorBeltSectionMessage(ConveyorBeltSectionMessage other)
		{
			this.x = other.x;
			this.y = other.y;
			this.direction = other.direction;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			ConveyorBeltSectionMessage other = obj as ConveyorBeltSectionMessage;
			if (other == null)
			{
				return false;
			}

			if (this.x != other.x)
			{
				return false;
			}
			if (this.y != other.y)
			{
				return false;
			}
			if (this.direction != other.direction)
			{
				return false;
			}

			return true;
		}

		public override int GetHashCode()
		{
			int result = 0;
			// Uses the same 397 fold as the other messages: x=1, y=0 gives 1, then 397, then 397 *
			// 397 ^ the direction's integer value.
			result = result * 397 ^ this.x;
			result = result * 397 ^ this.y;
			result = result * 397 ^ Convert.ToInt32(this.direction);
			return result;
		}
	}
}
