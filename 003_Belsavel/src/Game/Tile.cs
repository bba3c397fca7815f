using Belsavel.Core.Protobuf;
using ProtoBuf;
using System;

namespace Belsavel.Game
{
	/// <summary>
	/// Data for a tile of the colored kind, which holds only its color.
	/// </summary>
	[Serializable]
	[ProtoContract]
	public class TilePrimaryPropertyColoredMessage: ProtobufMessage
	{
		[ProtoMember(1)]
		public Tile.Color color;

		public TilePrimaryPropertyColoredMessage() {}
		
		/// <summary>
		/// Copy constructor. It reads other.color directly, so other must not be null.
		/// </summary>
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
		/// With one field, 0 * 397 ^ c equals c, so the hash is just the color's integer value.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 0;
			hash = hash * 397 ^ Convert.ToInt32(color);
			return hash;
		}
	}

	/// <summary>
	/// Wrapper that holds one tile's primary property. It is used as the key of
	/// TileAttributeDictionaryMessage, so Equals and GetHashCode must stay consistent.
	/// </summary>
	[ProtoContract]
	public class AppTileMessage: ProtobufMessage
	{
		[ProtoMember(1)]
		public TilePrimaryPropertyMessage primary = new TilePrimaryPropertyMessage();
		
		public AppTileMessage() : base()
		{
		}
		
		/// <summary>
		/// A null source leaves the default empty primary in place instead of throwing.
		/// </summary>
		public AppTileMessage(AppTileMessage other) : this()
		{
			if (other != null)
			{
				primary = new TilePrimaryPropertyMessage(other.primary);
			}
		}
		
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			
			AppTileMessage message = obj as AppTileMessage;
			if (message == null)
				return false;
			
			// Delegates to the primary property, which compares only the active sub-message.
			if (!primary.Equals(message.primary))
				return false;
			
			return true;
		}
		
		public override int GetHashCode()
		{
			int hash = 0;
			hash = hash * 397 ^ primary.GetHashCode();
			return hash;
		}
	}
}
