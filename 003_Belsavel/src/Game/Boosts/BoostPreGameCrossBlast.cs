/*
 * Converts the tile in a supplied slot into a cross-blaster special tile that keeps its color, as
 * a boost used automatically before the game starts. Item is a plain stored message.
 */
using UnityEngine;

namespace Belsavel.Game.Boosts
{
    public class BoostPreGameCrossBlast : IBoost
    {
        private AppItemMessage _item;

        public AppItemMessage Item
        {
            get
            {
                return _item;
            }
            set
            {
                _item = value;
            }
        }

        public string BoostIconName()
        {
            return "boost_cross_blast.png";
        }

        public UseMethod GetUseMethod()
        {
            return UseMethod.UseMethodPreGameAutomatic;
        }

        public bool AttemptToUse(TileSlot slot = null, AppBoardController boardController = null)
        {
            if (slot != null)
            {
                ReplaceTilePrimaryProperty(slot.TileObject);
            }
            return true;
        }

        private void ReplaceTilePrimaryProperty(Tile tileObject)
        {
            TilePrimaryPropertySpecialMessage message = new TilePrimaryPropertySpecialMessage();
            message.specialType = SpecialTileType.CrossBlaster;
            // The special keeps the tile's current color because the new property gets its color
            // only from this message.
            message.tileColor = tileObject.TileColor;

            ITilePrimaryProperty primaryProperty = new TilePrimaryPropertySpecial();
            primaryProperty.SetupWithMessage(message);

            // Assigning replaces the tile's property in place, and the slot keeps the same Tile
            // object.
            tileObject.PrimaryProperty = primaryProperty;
        }
    }
}
