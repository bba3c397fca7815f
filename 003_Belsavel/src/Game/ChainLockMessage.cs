/*
 * Protobuf message for one chain lock, identified by position, region, color and count, with a
 * copy constructor and value equality over those five fields.
 */
using System;
using Belsavel.Core.Protobuf;
using Belsavel.Game;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoBuf.ProtoContract]
	public class ChainLockMessage : ProtobufMessage
	{
		[ProtoBuf.ProtoMember(1)]
		public int x;
		
		[ProtoBuf.ProtoMember(2)]
		public int y;
		
		[ProtoBuf.ProtoMember(3)]
		public int region;
		
		[ProtoBuf.ProtoMember(4)]
		public Tile.Color color;
		
		[ProtoBuf.ProtoMember(5)]
		public int count;

		public ChainLockMessage() 
		{
		}

		/// <summary>
		/// Copies the same five fields that Equals and GetHashCode use, so a copy compares equal to
		/// its source.
		/// </summary>
		public ChainLockMessage(ChainLockMessage other)
		{
			this.x = other.x;
			this.y = other.y;
			this.region = other.region;
			this.color = other.color;
			this.count = other.count;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			ChainLockMessage other = obj as ChainLockMessage;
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
			if (this.region != other.region)
			{
				return false;
			}
			if (this.color != other.color)
			{
				return false;
			}
			if (this.count != other.count)
			{
				return false;
			}

			return true;
		}

		public override int GetHashCode()
		{
			int result = 0;
			// Folds each field in as result * 397 ^ field, in the same order Equals checks them;
			// for example x=1 gives 1, then y=2 gives 397 ^ 2 = 399.
			result = result * 397 ^ this.x;
			result = result * 397 ^ this.y;
			result = result * 397 ^ this.region;
			result = result * 397 ^ Convert.ToInt32(this.color);
			result = result * 397 ^ this.count;
			return result;
		}
	}
}
