using System;
using System.Collections.Generic;
using System.Linq;
using Belsavel.Puzzle;
using Belsavel.Core.Protobuf;
using Belsavel.Core;
using ProtoBuf;

namespace Belsavel.Game
{
	/// <summary>
	/// A board slot with its position, tile, kind, fill and spread flags, and slot properties.
	/// </summary>
	[ProtoContract]
	public class AppTileSlotMessage: ProtobufMessage, ITileSlotMessage
	{
		[ProtoMember(1)]
		public TileSlotMessage tileSlot;

		[ProtoMember(2)]
		public TileSlot.Type type;
		
		[ProtoMember(3)]
		public bool dontFill;

		[ProtoMember(4)]
		public bool dontSpread;

		[ProtoMember(5)]
		public TileSlotPropertiesMessage properties;
		
		/// <summary>
		/// Creates tileSlot and properties up front, so Equals and GetHashCode can dereference them
		/// without null checks.
		/// </summary>
		public AppTileSlotMessage() : base()
		{
			tileSlot = new TileSlotMessage();
			properties = new TileSlotPropertiesMessage();
		}
		
		/// <summary>
		/// Copies x and y into the fresh tileSlot. The tile is deep-copied, and the cast requires
		/// other's tile to be an AppTileMessage.
		/// </summary>
		public AppTileSlotMessage(AppTileSlotMessage other) : this()
		{
			tileSlot.x = other.tileSlot.x;
			tileSlot.y = other.tileSlot.y;
			type = other.type;
			dontFill = other.dontFill;
			tileSlot.tile = new AppTileMessage((AppTileMessage)other.tileSlot.tile);
			properties = new TileSlotPropertiesMessage(other.properties);
			dontSpread = other.dontSpread;
		}
		
		#region ITileSlotMessage implementation
		public TileSlotMessage TileSlot{
			get {
				return tileSlot;
			}
		}
		#endregion

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			
			AppTileSlotMessage message = obj as AppTileSlotMessage;
			if (message == null)
				return false;
			
			// Relies on TileSlotMessage equality for position and tile.
			if (!tileSlot.Equals(message.tileSlot))
				return false;
			
			if (type != message.type)
				return false;
			
			if (dontFill != message.dontFill)
				return false;
			
			if (!properties.Equals(message.properties))
				return false;
			
			if (dontSpread != message.dontSpread)
				return false;

			return true;
		}
		
		/// <summary>
		/// The fields are mixed in a fixed order, and the bools become 0 or 1 through Convert.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 0;
			
			hash = hash * 397 ^ tileSlot.GetHashCode();
			hash = hash * 397 ^ Convert.ToInt32(type);
			hash = hash * 397 ^ Convert.ToInt32(dontFill);
			hash = hash * 397 ^ properties.GetHashCode();
			hash = hash * 397 ^ Convert.ToInt32(dontSpread);
			return hash;
		}
	}

	/// <summary>
	/// A slot list whose equality is positional. The same slots in a different order compare
	/// unequal.
	/// </summary>
	public class AppTileSlotMessageList : List<AppTileSlotMessage>
	{
		public AppTileSlotMessageList(IEnumerable<AppTileSlotMessage> list) : base(list)
		{
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			// Accepts any List<AppTileSlotMessage>, not only this subclass.
			var list = obj as List<AppTileSlotMessage>;
			if (list == null)
				return false;

			if (Count != list.Count)
				return false;

			for (int i = 0; i < Count; i++)
			{
				if (!this[i].Equals(list[i]))
					return false;
			}

			return true;
		}

		/// <summary>
		/// Order-dependent hash. An empty list hashes to 0.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 0;

			foreach(var message in this)
			{
				hash = hash * 397 ^ message.GetHashCode();
			}

			return hash;
		}
	}
}
