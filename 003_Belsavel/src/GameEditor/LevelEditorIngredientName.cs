/*
 * Maps level-editor tile and slot settings to the sprite file names the editor shows for them. The
 * four special-tile tables and the plate table are dictionaries built on first read and then kept
 * in static fields for the rest of the run. The other lookups are switch statements or constant
 * returns. The two entry points read a tile's primary property type and colour and route the same
 * kinds to the same per-kind helpers: IngredientNameForPrimaryPropertyType works on a placed
 * EditorTileSlot, and IngredientNameForAppTileMessage works on a tile message. Unknown kinds or
 * colours give null, and some of these cases also write a Debug.Log line.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.GameEditor {

public static class LevelEditorIngredientName {
	/// <summary>
	/// Backing fields for the lazily built special-tile tables. Each stays null until its property
	/// is first read. It then holds one dictionary with seven entries: Color1 through Color6 plus
	/// None.
	/// </summary>
	static Dictionary<Tile.Color, string> _specialColumnTileImages;
	static Dictionary<Tile.Color, string> _specialRowTileImages;
	static Dictionary<Tile.Color, string> _specialBombTileImages;
	static Dictionary<Tile.Color, string> _specialCrossTileImages;
    
    static Dictionary<Tile.Color, string> SpecialColumnTileImages
    {
        get
        {
            // The table is built only on the first read, and later reads return the same
            // dictionary object, so a caller that changes it changes it for every later caller.
            if (_specialColumnTileImages == null)
            {
                _specialColumnTileImages = new Dictionary<Tile.Color, string>();
                // Within one colour the recipe numbers rise by one from kind to kind, and across
                // colours they rise by five. Color1 gives colored 1, column 2, row 3, bomb 4 and
                // cross 5, and Color2 starts again at 6.
                _specialColumnTileImages.Add(Tile.Color.Color1, "editor_recipe_2.png");
                _specialColumnTileImages.Add(Tile.Color.Color2, "editor_recipe_7.png");
                _specialColumnTileImages.Add(Tile.Color.Color3, "editor_recipe_12.png");
                _specialColumnTileImages.Add(Tile.Color.Color4, "editor_recipe_17.png");
                _specialColumnTileImages.Add(Tile.Color.Color5, "editor_recipe_22.png");
                _specialColumnTileImages.Add(Tile.Color.Color6, "editor_recipe_27.png");
                // None gets its own entry in every special table, so a special tile with no colour
                // still resolves to an image, while IngredientImageColored has no None case.
                _specialColumnTileImages.Add(Tile.Color.None  , "editor_recipe_31.png");
            }
            return _specialColumnTileImages;
        }
    }
    
    /// <summary>
    /// Row-blaster images, built on first read in the same way as the column table.
    /// </summary>
    public static Dictionary<Tile.Color, string> SpecialRowTileImages
    {
        get
        {
            if (_specialRowTileImages == null)
            {
                _specialRowTileImages = new Dictionary<Tile.Color, string>();
                _specialRowTileImages.Add(Tile.Color.Color1, "editor_recipe_3.png");
                _specialRowTileImages.Add(Tile.Color.Color2, "editor_recipe_8.png");
                _specialRowTileImages.Add(Tile.Color.Color3, "editor_recipe_13.png");
                _specialRowTileImages.Add(Tile.Color.Color4, "editor_recipe_18.png");
                _specialRowTileImages.Add(Tile.Color.Color5, "editor_recipe_23.png");
                _specialRowTileImages.Add(Tile.Color.Color6, "editor_recipe_28.png");
                _specialRowTileImages.Add(Tile.Color.None  , "editor_recipe_32.png");
            }
            return _specialRowTileImages;
        }
    }
    
    /// <summary>
    /// Bomb images, built on first read in the same way as the column table.
    /// </summary>
    public static Dictionary<Tile.Color, string> SpecialBombTileImages
    {
        get
        {
            if (_specialBombTileImages == null)
            {
                _specialBombTileImages = new Dictionary<Tile.Color, string>();
                _specialBombTileImages.Add(Tile.Color.Color1, "editor_recipe_4.png");
                _specialBombTileImages.Add(Tile.Color.Color2, "editor_recipe_9.png");
                _specialBombTileImages.Add(Tile.Color.Color3, "editor_recipe_14.png");
                _specialBombTileImages.Add(Tile.Color.Color4, "editor_recipe_19.png");
                _specialBombTileImages.Add(Tile.Color.Color5, "editor_recipe_24.png");
                _specialBombTileImages.Add(Tile.Color.Color6, "editor_recipe_29.png");
				_specialBombTileImages.Add(Tile.Color.None  , "editor_recipe_33.png");
            }
            return _specialBombTileImages;
        }
    }
    
    /// <summary>
    /// Cross-blaster images, built on first read in the same way as the column table.
    /// </summary>
    public static Dictionary<Tile.Color, string> SpecialCrossTileImages
    {
        get
        {
            if (_specialCrossTileImages == null)
            {
                _specialCrossTileImages = new Dictionary<Tile.Color, string>();
                _specialCrossTileImages.Add(Tile.Color.Color1, "editor_recipe_5.png");
                _specialCrossTileImages.Add(Tile.Color.Color2, "editor_recipe_10.png");
                _specialCrossTileImages.Add(Tile.Color.Color3, "editor_recipe_15.png");
                _specialCrossTileImages.Add(Tile.Color.Color4, "editor_recipe_20.png");
                _specialCrossTileImages.Add(Tile.Color.Color5, "editor_recipe_25.png");
                _specialCrossTileImages.Add(Tile.Color.Color6, "editor_recipe_30.png");
                _specialCrossTileImages.Add(Tile.Color.None  , "editor_recipe_34.png");
            }
            return _specialCrossTileImages;
        }
    }

    /// <summary>
    /// First picks the table by special type, then looks the colour up in it. TypeDestroyer ignores
    /// the colour and always returns one fixed image, and any special type not listed falls through
    /// to null. Example: (Color3, Bomb) selects the bomb table and gives editor_recipe_14.png.
    /// </summary>
    public static string IngredientImageSpecial(Tile.Color tileColor, SpecialTileType specialType)
    {
        switch (specialType)
        {
            case SpecialTileType.ColumnBlaster:
                return SpecialColumnTileImages.GetValueOrDefault<Tile.Color, string>(tileColor);
            case SpecialTileType.RowBlaster:
                return SpecialRowTileImages.GetValueOrDefault<Tile.Color, string>(tileColor);
            case SpecialTileType.Bomb:
                return SpecialBombTileImages.GetValueOrDefault<Tile.Color, string>(tileColor);
            case SpecialTileType.CrossBlaster:
                return SpecialCrossTileImages.GetValueOrDefault<Tile.Color, string>(tileColor);
            case SpecialTileType.TypeDestroyer:
                return "editor_recipe_35.png";
        }
        return null;
    }

    /// <summary>
    /// Plain coloured tiles map Color1 to Color6 onto recipe images 1, 6, 11, 16, 21 and 26. None,
    /// or any other value, returns null.
    /// </summary>
    public static string IngredientImageColored(Tile.Color tileColor)
    {
        switch (tileColor)
        {
            case Tile.Color.Color1:
                return "editor_recipe_1.png";
            case Tile.Color.Color2:
                return "editor_recipe_6.png";
            case Tile.Color.Color3:
                return "editor_recipe_11.png";
            case Tile.Color.Color4:
                return "editor_recipe_16.png";
            case Tile.Color.Color5:
                return "editor_recipe_21.png";
            case Tile.Color.Color6:
                return "editor_recipe_26.png";
        }
        return null;
    }

    /// <summary>
    /// Alarm, falling-obstacle and spreadable tiles have one image each, whatever their colour or
    /// settings.
    /// </summary>
    public static string IngredientImageAlarm()
    {
        return "editor_obstacle_5.png";
    }

    public static string IngredientImageFallingObstacle()
    {
        return "editor_obstacle_13.png";
    }

    public static string IngredientImageSpreadable()
    {
        return "editor_obstacle_37.png";
    }


    /// <summary>
    /// Covers the eight breakable kinds that both entry points route here, and any other property
    /// type returns null. Mail gets the same image whatever its count.
    /// </summary>
    public static string IngredientImageBreakable(TilePrimaryPropertyType tileProperty)
    {
        switch (tileProperty)
        {
            case TilePrimaryPropertyType.Box1:
                return "editor_obstacle_0.png";
            case TilePrimaryPropertyType.Chains1:
                return "editor_obstacle_7.png";
            case TilePrimaryPropertyType.Chains2_1:
                return "editor_obstacle_10.png";
            case TilePrimaryPropertyType.Box2:
                return "editor_obstacle_14.png";
            case TilePrimaryPropertyType.Mail:
                return "editor_obstacle_49.png";
            case TilePrimaryPropertyType.Kite:
                return "editor_obstacle_38.png";
            case TilePrimaryPropertyType.Shield:
                return "editor_obstacle_43.png";     
            case TilePrimaryPropertyType.Sword:
                return "editor_obstacle_46.png";
        }
        return null;
    }

    /// <summary>
    /// Unlike plain coloured tiles, morph tiles have a None image. The seven values map in order
    /// onto obstacle images 30 to 36.
    /// </summary>
    public static string IngredientImageMorph(Tile.Color tileColor)
    {
        switch (tileColor)
        {
            case Tile.Color.None:
                return "editor_obstacle_30.png";
            case Tile.Color.Color1:
                return "editor_obstacle_31.png";
            case Tile.Color.Color2:
                return "editor_obstacle_32.png";
            case Tile.Color.Color3:
                return "editor_obstacle_33.png";
            case Tile.Color.Color4:
                return "editor_obstacle_34.png";
            case Tile.Color.Color5:
                return "editor_obstacle_35.png";
            case Tile.Color.Color6:
                return "editor_obstacle_36.png";
        }
        return null;
    }

    /// <summary>
    /// In the vortex mapping the None image (28) comes after the coloured ones (22 to 27), so its
    /// order differs from the morph mapping.
    /// </summary>
    public static string IngredientImageVortex(Tile.Color color)
    {
        switch (color)
        {
            case Tile.Color.None:
                return "editor_obstacle_28.png";
			case Tile.Color.Color1:
                return "editor_obstacle_22.png";
			case Tile.Color.Color2:
                return "editor_obstacle_23.png";
			case Tile.Color.Color3:
                return "editor_obstacle_24.png";
			case Tile.Color.Color4:
                return "editor_obstacle_25.png";
			case Tile.Color.Color5:
                return "editor_obstacle_26.png";
            case Tile.Color.Color6:
                return "editor_obstacle_27.png";
        }
        return null;
    }

    /// <summary>
    /// Resolves the image for the tile placed in an editor slot. An empty slot returns null before
    /// the property is read. Each case that reads a colour casts PrimaryProperty to the class that
    /// matches the reported type, so PropertyType must agree with the concrete class or the cast
    /// throws InvalidCastException.
    /// </summary>
    public static string IngredientNameForPrimaryPropertyType(EditorTileSlot slot)
    {
        if (!slot.HasTile())
        {
            return null;
        }
        switch (slot.TileObject.PrimaryProperty.PropertyType())
        {
            case TilePrimaryPropertyType.Colored:
            {
                // Colours and special types are stored as raw values in the property's message and
                // are cast back to the enums here.
                TilePrimaryPropertyColored tProperty = (TilePrimaryPropertyColored)slot.TileObject.PrimaryProperty;
                return LevelEditorIngredientName.IngredientImageColored((Tile.Color)tProperty.message.color);
            }
            case TilePrimaryPropertyType.Special:
            {
                TilePrimaryPropertySpecial tProperty = (TilePrimaryPropertySpecial)slot.TileObject.PrimaryProperty;
                return LevelEditorIngredientName.IngredientImageSpecial((Tile.Color)tProperty.message.tileColor, (SpecialTileType)tProperty.message.specialType);
            }
            case TilePrimaryPropertyType.Morph:
            {
                TilePrimaryPropertyMorph tProperty = (TilePrimaryPropertyMorph)slot.TileObject.PrimaryProperty;
                return LevelEditorIngredientName.IngredientImageMorph((Tile.Color)tProperty.message.color);
            }
            case TilePrimaryPropertyType.Vortex:
            {
                TilePrimaryPropertyVortex tProperty = (TilePrimaryPropertyVortex)slot.TileObject.PrimaryProperty;
                return LevelEditorIngredientName.IngredientImageVortex((Tile.Color)tProperty.message.color);
            }
            // All eight breakable kinds share one helper, which switches on the same type again.
            case TilePrimaryPropertyType.Box1:
            case TilePrimaryPropertyType.Box2:
            case TilePrimaryPropertyType.Chains1:
            case TilePrimaryPropertyType.Chains2_1:
            case TilePrimaryPropertyType.Mail:
            case TilePrimaryPropertyType.Kite:
            case TilePrimaryPropertyType.Shield:
            case TilePrimaryPropertyType.Sword:
                return LevelEditorIngredientName.IngredientImageBreakable(slot.TileObject.PrimaryProperty.PropertyType());
            case TilePrimaryPropertyType.Alarm:
                return LevelEditorIngredientName.IngredientImageAlarm();
            case TilePrimaryPropertyType.Spreadable:
                return LevelEditorIngredientName.IngredientImageSpreadable();
            case TilePrimaryPropertyType.FallingObstacle:
                return LevelEditorIngredientName.IngredientImageFallingObstacle();             
            // Any other type is logged and gives null, including an empty tile type or a kind with
            // no editor image.
            default:
                Debug.Log("Invalid App Tile Message");
                break;
        }
        return null;
    }

    /// <summary>
    /// Uses the same routing as IngredientNameForPrimaryPropertyType, but for a tile message rather
    /// than a placed tile. The type is an int, so each enum case is cast to int for the match. Each
    /// kind's colour is read from that kind's own sub-message: colored, special, morph or vortex.
    /// </summary>
    public static string IngredientNameForAppTileMessage(AppTileMessage message)
    {
        switch (message.primary.type)
        {
            case (int)TilePrimaryPropertyType.Colored:
                return LevelEditorIngredientName.IngredientImageColored((Tile.Color)message.primary.colored.color);
            case (int)TilePrimaryPropertyType.Special:
                return LevelEditorIngredientName.IngredientImageSpecial((Tile.Color)message.primary.special.tileColor, (SpecialTileType)message.primary.special.specialType);
            case (int)TilePrimaryPropertyType.Morph:
                return LevelEditorIngredientName.IngredientImageMorph((Tile.Color)message.primary.morph.color);            
            case (int)TilePrimaryPropertyType.Vortex:
                return LevelEditorIngredientName.IngredientImageVortex((Tile.Color)message.primary.vortex.color);
            case (int)TilePrimaryPropertyType.Box1:
            case (int)TilePrimaryPropertyType.Chains1:
            case (int)TilePrimaryPropertyType.Chains2_1:
            case (int)TilePrimaryPropertyType.Box2:
            case (int)TilePrimaryPropertyType.Mail:
            case (int)TilePrimaryPropertyType.Kite:
            case (int)TilePrimaryPropertyType.Shield:
            case (int)TilePrimaryPropertyType.Sword:
                // The int is cast back to the enum for the breakable helper, which matches it
                // against the same eight kinds.
                return LevelEditorIngredientName.IngredientImageBreakable((TilePrimaryPropertyType)message.primary.type);
            case (int)TilePrimaryPropertyType.Alarm:
                return LevelEditorIngredientName.IngredientImageAlarm();
            case (int)TilePrimaryPropertyType.Spreadable:
                return LevelEditorIngredientName.IngredientImageSpreadable();
            case (int)TilePrimaryPropertyType.FallingObstacle:
                return LevelEditorIngredientName.IngredientImageFallingObstacle();
            default:
                Debug.Log("Invalid App Tile Message");
                break;
        }
        return null;
    }

    /// <summary>
    /// Plate images keyed by plate type, built on first read and then kept for the rest of the run.
    /// </summary>
    static Dictionary<TileSlotPropertyPlate.PlateType, string> _plateImages;

    public static Dictionary<TileSlotPropertyPlate.PlateType, string> PlateImages
	{
		get
		{
			if (_plateImages == null)
			{
				_plateImages = new Dictionary<TileSlotPropertyPlate.PlateType, string>();
				_plateImages.Add(TileSlotPropertyPlate.PlateType.PlateTypeNormal, "editor_property_10.png");
				_plateImages.Add(TileSlotPropertyPlate.PlateType.PlateTypeSilver, "editor_property_11.png");
				_plateImages.Add(TileSlotPropertyPlate.PlateType.PlateTypeGold, "editor_property_12.png");
				_plateImages.Add(TileSlotPropertyPlate.PlateType.PlateTypeHoliday, "editor_property_13.png");
			}
			return _plateImages;
		}
	}

    /// <summary>
    /// The butterfly, honey and trapped slot properties each have one fixed image, whatever the
    /// slot.
    /// </summary>
    public static string IngredientImageButterfly()
    {
        return "editor_property_9.png";
    }
    public static string IngredientImageHoney()
    {
        return "editor_property_8.png";
    }

    /// <summary>
    /// Uses the dictionary indexer, so a plate type outside the four entries throws
    /// KeyNotFoundException instead of returning null as the other helpers do.
    /// </summary>
    public static string IngredientImagePlate(TileSlotPropertyPlate.PlateType plateType)
    {
        return LevelEditorIngredientName.PlateImages[plateType];
    }

    public static string IngredientImageTrapped()
    {
        return "editor_property_6.png";
    }

    /// <summary>
    /// Only the two wall kinds have images here, and every other slot property type returns null.
    /// </summary>
    public static string IngredientImageWall(TileSlotPropertyType slotPropertyType)
    {
        switch (slotPropertyType)
        {
            case TileSlotPropertyType.TwoRELEASEDWallLeftAndDown:
                return "editor_property_0.png";
            case TileSlotPropertyType.Wall:
                return "editor_property_3.png";
        }
        return null;
    }

    /// <summary>
    /// Maps a basic slot property to its image, and both wall kinds go through IngredientImageWall.
    /// Only Trapped2 maps to the trapped image. Matched cases return before the log line, so only
    /// unmatched types are logged, and they give null.
    /// </summary>
    public static string IngredientNameForBasicSlotProperty(TileSlotPropertyType slotPropertyType)
    {
        switch (slotPropertyType)
        {
            case TileSlotPropertyType.Wall:
            case TileSlotPropertyType.TwoRELEASEDWallLeftAndDown:
                return LevelEditorIngredientName.IngredientImageWall(slotPropertyType);
            case TileSlotPropertyType.Honey:
                return LevelEditorIngredientName.IngredientImageHoney();
            case TileSlotPropertyType.Trapped2:
                return LevelEditorIngredientName.IngredientImageTrapped();
            case TileSlotPropertyType.Butterfly:
                return LevelEditorIngredientName.IngredientImageButterfly();
        }
        Debug.Log("Invalid Slot Property");
        return null;
    }

}

} // ~ namespace
