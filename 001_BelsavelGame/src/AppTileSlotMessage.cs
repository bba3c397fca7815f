/*
 * Puzzle board slot record made of a core tile-slot message, a slot type, two flags and a
 * properties message, exposed to shared code through ITileSlotMessage. It copies deeply and
 * compares by value, so two slots with the same contents are equal and hash alike.
 */
using System;
using Belsavel.Puzzle;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Game
{
    [ProtoContract]
    public class AppTileSlotMessage : ProtobufMessage, ITileSlotMessage
    {
        public AppTileSlotMessage()
        {
            this.tileSlot = new TileSlotMessage();
            this.properties = new TileSlotPropertiesMessage();
        }

        /// <summary>
        /// Copies the coordinates and flags, then rebuilds the tile and properties objects. other's
        /// tileSlot and properties must be non-null. A null tile is allowed, but a tile of any type
        /// other than AppTileMessage makes the cast throw.
        /// </summary>
        public AppTileSlotMessage(AppTileSlotMessage other) : this()
        {
            this.tileSlot.x = other.tileSlot.x;
            this.tileSlot.y = other.tileSlot.y;
            this.type = other.type;
            this.dontFill = other.dontFill;
            this.tileSlot.tile = new AppTileMessage((AppTileMessage)other.tileSlot.tile);
            this.properties = new TileSlotPropertiesMessage(other.properties);
            this.dontSpread = other.dontSpread;
        }

        public TileSlotMessage TileSlot
        {
            get { return this.tileSlot; }
        }

        [ProtoMember(1)]
        public TileSlotMessage tileSlot;

        [ProtoMember(2)]
        public int type;

        [ProtoMember(3)]
        public bool dontFill;

        [ProtoMember(4)]
        public bool dontSpread;

        [ProtoMember(5)]
        public TileSlotPropertiesMessage properties;
       
        public override bool Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            AppTileSlotMessage other = obj as AppTileSlotMessage;

            if (other == null)
            {
                return false;
            }

            if (!this.tileSlot.Equals(other.tileSlot))
            {
                return false;
            }

            if (this.type != other.type)
            {
                return false;
            }

            if (this.dontFill != other.dontFill)
            {
                return false;
            }

            if (!this.properties.Equals(other.properties))
            {
                return false;
            }

            if (this.dontSpread != other.dontSpread)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Mixes in the same five fields that Equals compares, multiplying by 397 and XORing in
        /// each field; booleans become 0 or 1. With every part 0 except type 3, the last three
        /// steps each multiply by 397, giving 3 × 397³ = 187,712,319. Larger values wrap around in
        /// the default unchecked context.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = 0;
 
            hashCode = (hashCode*397) ^ this.tileSlot.GetHashCode();
            hashCode = (hashCode*397) ^ Convert.ToInt32(this.type);
            hashCode = (hashCode*397) ^ Convert.ToInt32(this.dontFill);
            hashCode = (hashCode*397) ^ this.properties.GetHashCode();
            hashCode = (hashCode*397) ^ Convert.ToInt32(this.dontSpread);
 
            return hashCode;
        }
    }
}
