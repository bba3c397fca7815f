/*
 * Serializes the set of properties on one board slot: types lists which properties are present,
 * and each kind has its own payload field. Properties builds a lookup from types to payloads on
 * first access and caches it, and Add writes the field while keeping types and that cache in step.
 * Equality and hashing go through Properties, so they depend on types and on the cache being
 * current.
 */
using System;
using System.Linq;
using Belsavel.Core.Protobuf;
using ProtoBuf;
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoContract]
	public class TileSlotPropertiesMessage : ProtobufMessage
	{
		/// <summary>
		/// Order here affects neither equality nor the hash, since both work from the keyed map.
		/// </summary>
		[ProtoMember(1)]
		public List<TileSlotPropertyType> types;
		[ProtoMember(2)]
		public TileSlotPropertyTrappedMessage trapped;
		[ProtoMember(3)]
		public TileSlotPropertyWallMessage wallRight;
		[ProtoMember(4)]
		public TileSlotPropertyWallMessage wallTop;
		[ProtoMember(5)]
		public TileSlotPropertyChainMessage chain;
        [ProtoMember(6)]
        public TileSlotPropertyHoneyMessage honey;

		public TileSlotPropertiesMessage()
		{
			types = new List<TileSlotPropertyType>();
		}
		
		/// <summary>
		/// Copies the type list and deep-copies whichever trapped, wall, chain and honey payloads
		/// are set; the cache is left empty and is built on first use.
		/// </summary>
		public TileSlotPropertiesMessage(TileSlotPropertiesMessage other)
		{
			types = new List<TileSlotPropertyType>(other.types);
			
			if (other.trapped != null)
			{
				trapped = new TileSlotPropertyTrappedMessage(other.trapped);
			}

			if (other.wallRight != null)
			{
				wallRight = new TileSlotPropertyWallMessage(other.wallRight);
			}
			
			if (other.wallTop != null)
			{
				wallTop = new TileSlotPropertyWallMessage(other.wallTop);
			}
			
			if (other.chain != null)
			{
				chain = new TileSlotPropertyChainMessage(other.chain);
			}

            if (other.honey != null)
            {
                honey = new TileSlotPropertyHoneyMessage(other.honey);
            }
		}
		
		/// <summary>
		/// Built once from types and then reused; assigning a payload field or editing types
		/// directly afterwards doesn't refresh it, so changes go through Add.
		/// </summary>
		private Dictionary<TileSlotPropertyType, ProtobufMessage> _properties = null;
		public Dictionary<TileSlotPropertyType, ProtobufMessage> Properties
		{
			get
			{
				if (_properties == null)
				{
					_properties = new Dictionary<TileSlotPropertyType, ProtobufMessage>();
					// A type with no case here, or whose field is unset, is stored with a null
					// payload.
					foreach (var type in types)
					{
						ProtobufMessage message = null;
						switch (type)
						{
							case TileSlotPropertyType.Trapped:
								message = trapped;
								break;
							
							case TileSlotPropertyType.WallRight:
								message = wallRight;
								break;
							
							case TileSlotPropertyType.WallTop:
								message = wallTop;
								break;
							
							case TileSlotPropertyType.Chain:
								message = chain;
								break;
							
							case TileSlotPropertyType.Honey:
								message = honey;
								break;
						}
						
						_properties.Update(type, message);
					}
				}
				
				return _properties;
			}
		}
		
		/// <summary>
		/// Casts msg to the class that fits type, so a mismatched message throws
		/// InvalidCastException, and an unknown type stores null. The type is appended to types
		/// only when the cache lacks it, so adding the same type twice replaces the payload without
		/// duplicating the list entry.
		/// </summary>
		public void Add(TileSlotPropertyType type, ProtobufMessage msg)
		{
			ProtobufMessage message = null;
			switch (type)
			{
				case TileSlotPropertyType.Trapped:
					var trappedMessage = (TileSlotPropertyTrappedMessage)msg;
					trapped = trappedMessage;
					message = trappedMessage;
					break;
				
				case TileSlotPropertyType.WallRight:
					var wallRightMessage = (TileSlotPropertyWallMessage)msg;
					wallRight = wallRightMessage;
					message = wallRightMessage;
					break;
				
				case TileSlotPropertyType.WallTop:
					var wallTopMessage = (TileSlotPropertyWallMessage)msg;
					wallTop = wallTopMessage;
					message = wallTopMessage;
					break;
				
				case TileSlotPropertyType.Chain:
					var chainMessage = (TileSlotPropertyChainMessage)msg;
					chain = chainMessage;
					message = chainMessage;
					break;

                case TileSlotPropertyType.Honey:
                    var honeyMessage = (TileSlotPropertyHoneyMessage)msg;
                    honey = honeyMessage;
                    message = honeyMessage;
                    break;
			}
			
			if (!Properties.ContainsKey(type))
			{
				types.Add(type);
			}
			
			Properties.Update (type, message);
		}
		
		/// <summary>
		/// Equal when both maps have the same keys and, for each key, both payloads are null or
		/// equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			
			TileSlotPropertiesMessage message = obj as TileSlotPropertiesMessage;
			if (message == null)
				return false;
			
			if (Properties.Count != message.Properties.Count)
				return false;
			
			foreach (var key in Properties.Keys)
			{
				var p1 = Properties[key];
				ProtobufMessage p2;
				if (!message.Properties.TryGetValue(key, out p2))
					return false;
				if ((p1 == null) != (p2 == null))
					return false;
				
				if (p1 == null || p2 == null)
					continue;
				
				if (!p1.Equals(p2))
					return false;
			}
			
			return true;
		}
		
		/// <summary>
		/// Sorts the keys first, so the hash is the same whatever order the types were added in.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 0;
			
			var sortedKeys = Properties.Keys.ToList();
			sortedKeys.Sort();
			foreach (var key in sortedKeys)
			{
				hash = hash * 397 ^ Convert.ToInt32(key);
				
				if (Properties[key] == null)
					continue;
				
				hash = hash * 397 ^ Properties[key].GetHashCode();
			}
			
			return hash;
		}

		[ProtoMember(7)]
		public TileSlotPropertyPlateMessage plate;
	}
}
