/*
 * Protobuf message for a wall slot property, holding its slot property type, a permanent flag and
 * a count, with a copy constructor and equality over all three.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoContract]
	public class TileSlotPropertyWallMessage: ProtobufMessage
	{
		[ProtoMember(1)]
		public TileSlotPropertyType type;
		[ProtoMember(2)]
		public bool permanent;
		[ProtoMember(3)]
		public int count;
		
		public TileSlotPropertyWallMessage()
		{
		}
		
		public TileSlotPropertyWallMessage(TileSlotPropertyWallMessage other)
		{
			type = other.type;
			permanent = other.permanent;
			count = other.count;
		}
		
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			
			TileSlotPropertyWallMessage message = obj as TileSlotPropertyWallMessage;
			if (message == null)
				return false;
			
			if (type != message.type)
				return false;
			
			if (permanent != message.permanent)
				return false;
			
			if (count != message.count)
				return false;
			
			return true;
		}
		
		/// <summary>
		/// The bool enters the fold as 1 or 0 via Convert.ToInt32. For example, a type whose
		/// integer is 0, permanent true and count 2 give 0, then 1, then 397 ^ 2 = 399.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 0;
			hash = hash * 397 ^ Convert.ToInt32(type);
			hash = hash * 397 ^ Convert.ToInt32(permanent);
			hash = hash * 397 ^ count;
			return hash;
		}
		
	}
}
