/*
 * Protobuf message describing a special tile by its color and SpecialTileType, with a copy
 * constructor and equality over both fields.
 */
using System;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoContract]
	public class TilePrimaryPropertySpecialMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public Tile.Color tileColor;
		[ProtoMember(2)]
		public SpecialTileType specialType;

		public TilePrimaryPropertySpecialMessage() {}
		
		public TilePrimaryPropertySpecialMessage(TilePrimaryPropertySpecialMessage other)
		{
			tileColor = other.tileColor;
            specialType = other.specialType;
        }
		
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			
			TilePrimaryPropertySpecialMessage message = obj as TilePrimaryPropertySpecialMessage;
			if (message == null)
				return false;
			
			if (tileColor != message.tileColor)
				return false;
			
			if (specialType != message.specialType)
				return false;
			
			return true;
		}
		
		/// <summary>
		/// Folds the color, then the special type, with hash * 397 ^ value, so swapping the two
		/// values generally changes the hash.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 0;
			hash = hash * 397 ^ Convert.ToInt32(tileColor);
			hash = hash * 397 ^ Convert.ToInt32(specialType);
			return hash;
		}
	}

}
