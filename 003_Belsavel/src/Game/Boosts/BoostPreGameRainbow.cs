/*
 * Replaces the tile in a given slot with a type-destroyer special tile as a pre-game automatic
 * boost, shown with the color clearer icon. Item just holds an assigned message.
 */
using UnityEngine;

namespace Belsavel.Game.Boosts
{
    public class BoostPreGameRainbow : IBoost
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
            return "boost_color_clearer.png";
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
            // Returns true even when no slot is given and nothing changed.
            return true;
        }

        private void ReplaceTilePrimaryProperty(Tile tileObject)
        {
            TilePrimaryPropertySpecialMessage message = new TilePrimaryPropertySpecialMessage();
            // Unlike the bomb and cross blast boosts, no tile color is copied, so the message's
            // color field stays at its default value.
            message.specialType = SpecialTileType.TypeDestroyer;

            ITilePrimaryProperty primaryProperty = new TilePrimaryPropertySpecial();
            primaryProperty.SetupWithMessage(message);

            tileObject.PrimaryProperty = primaryProperty;
        }
    }
}
