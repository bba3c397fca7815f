/*
 * Protobuf message holding a breakable tile's count and color, with a copy constructor and value
 * equality over both fields.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Game
{
	[ProtoContract]
	public class TilePrimaryPropertyBreakableMessage: ProtobufMessage
	{
		private const int NUM_COLORS = 7;
		
		[ProtoMember(1)]
		public int count;
		[ProtoMember(2)]
		public Tile.Color color;

		/// <summary>
		/// Sets None explicitly, which is the same as the enum's zero default.
		/// </summary>
		public TilePrimaryPropertyBreakableMessage()
		{
			color = Tile.Color.None;
		}
		
		public TilePrimaryPropertyBreakableMessage(TilePrimaryPropertyBreakableMessage other)
		{
			color = other.color;
			count = other.count;
		}
		
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			
			TilePrimaryPropertyBreakableMessage message = obj as TilePrimaryPropertyBreakableMessage;
			if (message == null)
				return false;
			
			if (count != message.count)
				return false;
			
			if (color != message.color)
				return false;
			
			return true;
		}
		
		/// <summary>
		/// Uses the same 397 multiply-xor fold as the other property messages, with the color taken
		/// as its integer value.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 0;
			hash = hash * 397 ^ count;
			hash = hash * 397 ^ Convert.ToInt32(color);
			return hash;
		}
		
	}
}
