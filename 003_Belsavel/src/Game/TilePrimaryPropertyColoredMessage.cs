/*
 * Protobuf message carrying one tile color, with copy and color constructors and equality by that
 * color alone.
 */
using Belsavel.Core.Protobuf;
using ProtoBuf;
using System;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoContract]
	public class TilePrimaryPropertyColoredMessage: ProtobufMessage
	{
		[ProtoMember(1)]
		public Tile.Color color;

		public TilePrimaryPropertyColoredMessage() {}
		
		public TilePrimaryPropertyColoredMessage(TilePrimaryPropertyColoredMessage other)
		{
			color = other.color;
		}
		
		public TilePrimaryPropertyColoredMessage(Tile.Color type_)
		{
			color = type_;
		}
		
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			
			TilePrimaryPropertyColoredMessage message = obj as TilePrimaryPropertyColoredMessage;
			if (message == null)
				return false;
			
			if (color != message.color)
				return false;
			
			return true;
		}
		
		/// <summary>
		/// With one field the fold reduces to the color's integer value: 0 * 397 ^ 3 is 3 for
		/// Color3, so the hash and the enum number coincide.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 0;
			hash = hash * 397 ^ Convert.ToInt32(color);
			return hash;
		}
	}
}
