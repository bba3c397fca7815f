/*
 * Protobuf message for a vortex primary property: a count, a tile color and a tile slot property
 * type, with value equality over all three. The extension class answers whether such a vortex
 * serves a given recipe type or color.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Game
{
    [ProtoContract]
    public class TilePrimaryPropertyVortexMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int count;
        [ProtoMember(2)]
        public Tile.Color color;
        [ProtoMember(3)]
        public TileSlotPropertyType tileSlotPropertyType;

        public TilePrimaryPropertyVortexMessage() { }

        public TilePrimaryPropertyVortexMessage(TilePrimaryPropertyVortexMessage other)
        {
            color = other.color;
            count = other.count;
            tileSlotPropertyType = other.tileSlotPropertyType;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            TilePrimaryPropertyVortexMessage message = obj as TilePrimaryPropertyVortexMessage;
            if (message == null)
                return false;

            if (count != message.count)
                return false;

            if (color != message.color)
                return false;

            if (tileSlotPropertyType != message.tileSlotPropertyType)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            int hash = 0;
            hash = hash * 397 ^ count;
            hash = hash * 397 ^ Convert.ToInt32(color);
            hash = hash * 397 ^ Convert.ToInt32(tileSlotPropertyType);
            return hash;
        }

    }

	static public class TilePrimaryPropertyVortexMessageExtensions
	{
		/// <summary>
		/// Honey recipes match only a vortex whose tileSlotPropertyType is Honey. Recipe types from
		/// RecipeTypeTile1 through RecipeTypeNormalTileMax are cast straight to Tile.Color and
		/// compared with the vortex color, so this relies on those recipe numbers equalling the
		/// Color numbers. Every other recipe type returns false.
		/// </summary>
		static public bool MatchesRecipe(this TilePrimaryPropertyVortexMessage message, Recipe.RecipeType recipeType)
		{
			if (recipeType == Recipe.RecipeType.RecipeTypeTileSlotHoney)
			{
				if (message.tileSlotPropertyType == TileSlotPropertyType.Honey)
				{
					return true;
				}
			}
			else if (recipeType >= Recipe.RecipeType.RecipeTypeTile1 && recipeType <= Recipe.RecipeType.RecipeTypeNormalTileMax)
			{
				var tileColor = (Tile.Color)recipeType;
				if (tileColor == (Tile.Color)message.color)
				{
					return true;
				}
			}
			return false;
		}

		static public bool MatchesTileColor(this TilePrimaryPropertyVortexMessage message, Tile.Color color)
		{
			return message.color == color;
		}
	}
}
