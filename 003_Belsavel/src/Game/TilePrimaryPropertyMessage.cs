/*
 * Serializes a tile's primary property as a tagged union in which type selects the one active
 * payload field. Property and SetProperty map each type to its field, with Breakable,
 * BreakableSpillable, BreakableMining, BreakableMiningRecipe and Gopher all sharing breakable;
 * types with no case have no payload. Equality looks only at the active payload, and hashing at
 * type plus that payload.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoContract]
	public class TilePrimaryPropertyMessage: ProtobufMessage
	{
		[ProtoMember(1)]
		public TilePrimaryPropertyType type;
		[ProtoMember(2)]
		public TilePrimaryPropertyColoredMessage colored;
		[ProtoMember(3)]
		public TilePrimaryPropertySpecialMessage special;
		[ProtoMember(4)]
		public TilePrimaryPropertyBreakableMessage breakable;
		[ProtoMember(5)]
		public TilePrimaryPropertyAlarmMessage alarm;
		[ProtoMember(6)]
        public TilePrimaryPropertyVortexMessage vortex;

		public TilePrimaryPropertyMessage()
		{
		}
		
		/// <summary>
		/// Deep-copies whichever of the colored, special, breakable, alarm and vortex payloads are
		/// set, through their own copy constructors, so the copy can be edited without touching the
		/// source.
		/// </summary>
		public TilePrimaryPropertyMessage(TilePrimaryPropertyMessage other)
		{
			type = other.type;
			
			if (other.colored != null)
			{
				colored = new TilePrimaryPropertyColoredMessage(other.colored);
			}
			
			if (other.special != null)
			{
				special = new TilePrimaryPropertySpecialMessage(other.special);
			}
			
			if (other.breakable != null)
			{
				breakable = new TilePrimaryPropertyBreakableMessage(other.breakable);
			}

			if (other.alarm != null)
			{
				alarm = new TilePrimaryPropertyAlarmMessage(other.alarm);
			}

            if (other.vortex != null)
            {
                vortex = new TilePrimaryPropertyVortexMessage(other.vortex);
            }
		}

		/// <summary>
		/// Returns null for any type without a case, such as FallingObstacle, even if a payload
		/// field happens to be set.
		/// </summary>
		public ProtobufMessage Property()
		{
            switch (type)
			{
				case TilePrimaryPropertyType.Colored:
					return colored;
				case TilePrimaryPropertyType.Special:
					return special;
				case TilePrimaryPropertyType.Breakable:
				case TilePrimaryPropertyType.BreakableSpillable:
				case TilePrimaryPropertyType.BreakableMining:
				case TilePrimaryPropertyType.BreakableMiningRecipe:
				case TilePrimaryPropertyType.Gopher:
					return breakable;
				case TilePrimaryPropertyType.Alarm:
					return alarm;
                case TilePrimaryPropertyType.Vortex:
                    return vortex;
			}

			return null;
		}

		/// <summary>
		/// Sets the type, then stores the message in the matching field with an as-cast. A message
		/// of the wrong class stores null, and payloads already held in other fields stay set
		/// although Property no longer returns them.
		/// </summary>
		public void SetProperty(TilePrimaryPropertyType propertyType, ProtobufMessage message)
		{
			type = propertyType;
			
			switch (type)
			{
				case TilePrimaryPropertyType.Colored:
					colored = message as TilePrimaryPropertyColoredMessage;
					break;
				
				case TilePrimaryPropertyType.Special:
					special = message as TilePrimaryPropertySpecialMessage;
					break;
				
				case TilePrimaryPropertyType.Breakable:
				case TilePrimaryPropertyType.BreakableSpillable:
				case TilePrimaryPropertyType.BreakableMining:
				case TilePrimaryPropertyType.BreakableMiningRecipe:
				case TilePrimaryPropertyType.Gopher:
					breakable = message as TilePrimaryPropertyBreakableMessage;
					break;

				case TilePrimaryPropertyType.Alarm:
					alarm = message as TilePrimaryPropertyAlarmMessage;
					break;

				case TilePrimaryPropertyType.Vortex:
					vortex = message as TilePrimaryPropertyVortexMessage;
					break;
			}
		}
		
		/// <summary>
		/// Compares only the active payloads, so two messages whose types both have no payload are
		/// equal, and inactive fields never matter.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			
			TilePrimaryPropertyMessage message = obj as TilePrimaryPropertyMessage;
			if (message == null)
				return false;
			
			ProtobufMessage myProperty = Property();
			ProtobufMessage otherProperty = message.Property();
			if (((myProperty == null) != (otherProperty == null)))
				return false;
			
			if (myProperty != null && !myProperty.Equals(otherProperty))
				return false;
			
			return true;
		}
		
		/// <summary>
		/// The type enters the hash first, then the active payload's hash when there is one.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 0;
			hash = hash * 397 ^ Convert.ToInt32(type);
			
			var currentProperty = Property();
			if (currentProperty != null)
				hash = hash * 397 ^ currentProperty.GetHashCode();

			return hash;
		}

		[ProtoMember(7)]
		public TilePrimaryPropertyMorphMessage morph;
	}
}
