/*
 * Builds palettes of tile messages for the level editor and clears editor containers. Each entry
 * wraps a typed property message, such as colored, special, breakable, alarm, morph or vortex,
 * inside a TilePrimaryPropertyMessage set as the primary of a new AppTileMessage. TileMessages
 * lists plain and special tiles. ObstacleMessagesForLevelType lists obstacles plus morph and
 * vortex tiles. TileAttributesMessages lists colored, breakable and morph tiles. TileQueueMessages
 * is TileMessages followed by the breakable and morph part of TileAttributesMessages. Order in
 * each list follows loop order, so reordering arrays or loops reorders the palette.
 */
using System;
using System.Collections.Generic;

using Belsavel.Core.Protobuf;
using Belsavel.Game;
using UnityEngine;

namespace Belsavel.GameEditor
{
    public class LevelEditUtils
    {
        /// <summary>
        /// With N standard colors the result has 5N+5 entries: N plain colored tiles, 4(N+1)
        /// blasters and bombs, and one disco ball. For example, N=6 gives 35.
        /// </summary>
        public static List<AppTileMessage> TileMessages()
        {
            List<AppTileMessage> tileMessages = new List<AppTileMessage>();

            // Copies StandardColors into a new list so that adding None does not alter the shared
            // array.
            List<Tile.Color> colors = new List<Tile.Color>(Tile.StandardColors);
            colors.Add(Tile.Color.None);

            SpecialTileType[] specialTypes = new SpecialTileType[] { SpecialTileType.None, SpecialTileType.ColumnBlaster, SpecialTileType.RowBlaster, SpecialTileType.Bomb, SpecialTileType.CrossBlaster };

            // Color is the outer loop, so entries are grouped per color in the order plain,
            // column, row, bomb, cross.
            foreach (Tile.Color color in colors) foreach (SpecialTileType specialType in specialTypes)
            {
                if (specialType == SpecialTileType.None)
                {
                    if (color == Tile.Color.None) continue; // surprisingly not an allowed tile

                    TilePrimaryPropertyColoredMessage cMessage = new TilePrimaryPropertyColoredMessage();
                    cMessage.color = (int)color;

                    TilePrimaryPropertyMessage pMessage = new TilePrimaryPropertyMessage();
                    pMessage.SetProperty(TilePrimaryPropertyType.Colored, cMessage);

                    AppTileMessage atm = new AppTileMessage();
                    atm.primary = pMessage;

                    tileMessages.Add(atm);
                }
                else
                {
                    // Special tiles are generated for color None as well, giving colorless column,
                    // row, bomb and cross variants.
                    TilePrimaryPropertySpecialMessage sMessage = new TilePrimaryPropertySpecialMessage();
                    sMessage.tileColor  = (int)color;
                    sMessage.specialType = (int)specialType;

                    TilePrimaryPropertyMessage pMessage = new TilePrimaryPropertyMessage();
                    pMessage.SetProperty(TilePrimaryPropertyType.Special, sMessage);

                    AppTileMessage atm = new AppTileMessage();
                    atm.primary = pMessage;

                    tileMessages.Add(atm);
                }
            }

            {   // The DiscoBall special tile. All in this case.

                TilePrimaryPropertySpecialMessage sMessage = new TilePrimaryPropertySpecialMessage();
                sMessage.tileColor  = (int)Belsavel.Game.Tile.Color.None; 
                sMessage.specialType = (int)SpecialTileType.DiscoBall;

                TilePrimaryPropertyMessage pMessage = new TilePrimaryPropertyMessage();
                pMessage.SetProperty(TilePrimaryPropertyType.Special, sMessage);

                AppTileMessage atm = new AppTileMessage();
                atm.primary = pMessage;

                tileMessages.Add(atm);

            }

            return tileMessages;
        }

        /// <summary>
        /// Produces 11 fixed obstacles, then N+1 morph tiles and N+1 vortex tiles, where N is the
        /// number of standard colors. The total is 13+2N, so 25 when N=6. levelType does not affect
        /// the result.
        /// </summary>
        public static List<AppTileMessage> ObstacleMessagesForLevelType(LevelType levelType)
        {

            List<AppTileMessage> result = new List<AppTileMessage>();

            // Array order is the order of the first 11 entries.
            TilePrimaryPropertyType[] types = new TilePrimaryPropertyType[] {
                TilePrimaryPropertyType.Alarm,
                TilePrimaryPropertyType.Timebomb,
                TilePrimaryPropertyType.Stone,
                TilePrimaryPropertyType.Ice,
                TilePrimaryPropertyType.Puff,
                TilePrimaryPropertyType.Deteriorating,

                TilePrimaryPropertyType.Filling,
                TilePrimaryPropertyType.Growable,
                TilePrimaryPropertyType.Growing,

                TilePrimaryPropertyType.Target,
                TilePrimaryPropertyType.Bug,
            };

            foreach (TilePrimaryPropertyType type in types)
            {

                ProtobufMessage secondary = null;

                // Breakable obstacles get count 1 and color 0. Alarm starts at value 0 with
                // maxValue 1. Target and Bug fall to default, so SetProperty receives a null
                // secondary.
                switch (type)
                {
                    case TilePrimaryPropertyType.Stone:
                    case TilePrimaryPropertyType.Ice:
                    case TilePrimaryPropertyType.Deteriorating:
                    case TilePrimaryPropertyType.Puff:
                    case TilePrimaryPropertyType.Timebomb:
                    case TilePrimaryPropertyType.Growable:
                    case TilePrimaryPropertyType.Growing:
                    case TilePrimaryPropertyType.Filling:
                        secondary = new TilePrimaryPropertyBreakableMessage() { count = 1, color = 0 };
                        break;
                    case TilePrimaryPropertyType.Alarm:
                        secondary = new TilePrimaryPropertyAlarmMessage() { value = 0, maxValue = 1 };
                        break;
                    default:
                        break;
                }
                
                TilePrimaryPropertyMessage primary = new TilePrimaryPropertyMessage();
                primary.SetProperty(type, secondary);
                
                AppTileMessage atm = new AppTileMessage();
                atm.primary = primary;
                
                result.Add(atm);
                
            }

            // Morph tiles include color None, unlike the plain colored tiles elsewhere.
            List<Tile.Color> colors = new List<Tile.Color>(Tile.StandardColors);
            colors.Add(Tile.Color.None);

            foreach (Tile.Color color in colors)
            {
                TilePrimaryPropertyMorphMessage secondary = new TilePrimaryPropertyMorphMessage();
                secondary.color = (int)color;
                
                TilePrimaryPropertyMessage primary = new TilePrimaryPropertyMessage();
                primary.SetProperty(TilePrimaryPropertyType.Morph, secondary);
                
                AppTileMessage atm = new AppTileMessage();
                atm.primary = primary;
                
                result.Add(atm);
            }

            foreach (Tile.Color color in colors)
            {

                TilePrimaryPropertyVortexMessage secondary = new TilePrimaryPropertyVortexMessage();
                secondary.count = 1;
                // The None entry uses color 0 and sets tileSlotPropertyType to Vortex. Colored
                // entries carry their color and slot type 0. All have count 1.
                if (color == Tile.Color.None)
                {
                    secondary.color        = 0;
                    secondary.tileSlotPropertyType  = (int)TileSlotPropertyType.Vortex;
                }
                else
                {
                    secondary.color        = (int)color;
                    secondary.tileSlotPropertyType  = 0;
                }

                TilePrimaryPropertyMessage primary = new TilePrimaryPropertyMessage();
                primary.SetProperty(TilePrimaryPropertyType.Vortex, secondary);
                
                AppTileMessage atm = new AppTileMessage();
                atm.primary = primary;
                
                result.Add(atm);

            }

            return result;

        }

        /// <summary>
        /// Produces N colored tiles, 3 breakable tiles and N+1 morph tiles, for 2N+4 entries; with
        /// N=6 that is 16.
        /// </summary>
        public static List<AppTileMessage> TileAttributesMessages()
        {
            List<AppTileMessage> tileAttributesMessages = new List<AppTileMessage>();

            List<Tile.Color> colors = new List<Tile.Color>(Tile.StandardColors);
            colors.Add(Tile.Color.None);

            foreach (Tile.Color color in colors)
            {
                if (color == Tile.Color.None) continue; // surprisingly not an allowed tile

                TilePrimaryPropertyColoredMessage cMessage = new TilePrimaryPropertyColoredMessage();
                cMessage.color = (int)color;
                
                TilePrimaryPropertyMessage pMessage = new TilePrimaryPropertyMessage();
                pMessage.SetProperty(TilePrimaryPropertyType.Colored, cMessage);
                
                AppTileMessage atm = new AppTileMessage();
                atm.primary = pMessage;
                
                tileAttributesMessages.Add(atm);
            }

            // Only three breakable types are listed here, out of the eight breakable cases in the
            // switch below.
            TilePrimaryPropertyType[] breakableTypes = new TilePrimaryPropertyType[] {
                TilePrimaryPropertyType.Growable,
                TilePrimaryPropertyType.Deteriorating,

                TilePrimaryPropertyType.Filling
            };

            foreach (TilePrimaryPropertyType type in breakableTypes)
            {

                ProtobufMessage secondary = null;

                // Every entry of breakableTypes matches a breakable case, so each gets count 1 and
                // color 0, the same values as in the obstacle palette.
                switch (type)
                {
                    case TilePrimaryPropertyType.Stone:
                    case TilePrimaryPropertyType.Ice:
                    case TilePrimaryPropertyType.Deteriorating:
                    case TilePrimaryPropertyType.Puff:
                    case TilePrimaryPropertyType.Timebomb:
                    case TilePrimaryPropertyType.Growable:
                    case TilePrimaryPropertyType.Growing:
                    case TilePrimaryPropertyType.Filling:
                        secondary = new TilePrimaryPropertyBreakableMessage() { count = 1, color = 0 };
                        break;
                    default:
                        break;
                }

                TilePrimaryPropertyMessage primary = new TilePrimaryPropertyMessage();
                primary.SetProperty(type, secondary);

                AppTileMessage atm = new AppTileMessage();
                atm.primary = primary;

                tileAttributesMessages.Add(atm);

            }

            {

                // Reuses the colors list, which still contains None, so a colorless morph tile is
                // included even though the colored loop skipped None.
                foreach (Tile.Color color in colors)
                {
                    TilePrimaryPropertyMorphMessage secondary = new TilePrimaryPropertyMorphMessage();
                    secondary.color = (int)color;

                    TilePrimaryPropertyMessage primary = new TilePrimaryPropertyMessage();
                    primary.SetProperty(TilePrimaryPropertyType.Morph, secondary);

                    AppTileMessage atm = new AppTileMessage();
                    atm.primary = primary;

                    tileAttributesMessages.Add(atm);
                }

            }

            return tileAttributesMessages;
        }

        /// <summary>
        /// Concatenates the TileMessages palette (5N+5 entries) with 3 breakable and N+1 morph
        /// tiles, built inline rather than by calling the other methods. The total is 6N+9, so 45
        /// when N=6. A change to one palette has to be repeated here.
        /// </summary>
        public static List<AppTileMessage> TileQueueMessages()
        {
            List<AppTileMessage> tileMessages = new List<AppTileMessage>();
            
            List<Tile.Color> colors = new List<Tile.Color>(Tile.StandardColors);
            colors.Add(Tile.Color.None);
            
            SpecialTileType[] specialTypes = new SpecialTileType[] { SpecialTileType.None, SpecialTileType.ColumnBlaster, SpecialTileType.RowBlaster, SpecialTileType.Bomb, SpecialTileType.CrossBlaster };
            
            // Same color-major ordering as TileMessages, so the two lists match entry for entry up
            // to the disco ball.
            foreach (Tile.Color color in colors) foreach (SpecialTileType specialType in specialTypes)
            {
                if (specialType == SpecialTileType.None)
                {
                    if (color == Tile.Color.None) continue; // surprisingly not an allowed tile

                    TilePrimaryPropertyColoredMessage cMessage = new TilePrimaryPropertyColoredMessage();
                    cMessage.color = (int)color;

                    TilePrimaryPropertyMessage pMessage = new TilePrimaryPropertyMessage();
                    pMessage.SetProperty(TilePrimaryPropertyType.Colored, cMessage);

                    AppTileMessage atm = new AppTileMessage();
                    atm.primary = pMessage;

                    tileMessages.Add(atm);
                }
                else
                {
                    TilePrimaryPropertySpecialMessage sMessage = new TilePrimaryPropertySpecialMessage();
                    sMessage.tileColor  = (int)color;
                    sMessage.specialType = (int)specialType;
                    
                    TilePrimaryPropertyMessage pMessage = new TilePrimaryPropertyMessage();
                    pMessage.SetProperty(TilePrimaryPropertyType.Special, sMessage);
                    
                    AppTileMessage atm = new AppTileMessage();
                    atm.primary = pMessage;
                    
                    tileMessages.Add(atm);
                }
            }
            
            {   // The DiscoBall special tile. All in this case.
                
                TilePrimaryPropertySpecialMessage sMessage = new TilePrimaryPropertySpecialMessage();
                sMessage.tileColor  = (int)Belsavel.Game.Tile.Color.None; 
                sMessage.specialType = (int)SpecialTileType.DiscoBall;
                
                TilePrimaryPropertyMessage pMessage = new TilePrimaryPropertyMessage();
                pMessage.SetProperty(TilePrimaryPropertyType.Special, sMessage);
                
                AppTileMessage atm = new AppTileMessage();
                atm.primary = pMessage;
                
                tileMessages.Add(atm);
                
            }

            // Matches the breakable list in TileAttributesMessages. Colored tiles are not repeated
            // here because the loop above already added them.
            TilePrimaryPropertyType[] breakableTypes = new TilePrimaryPropertyType[] {
                TilePrimaryPropertyType.Growable,
                TilePrimaryPropertyType.Deteriorating,

                TilePrimaryPropertyType.Filling
            };

            foreach (TilePrimaryPropertyType type in breakableTypes)
            {
                ProtobufMessage secondary = null;
                
                switch (type)
                {
                    case TilePrimaryPropertyType.Stone:
                    case TilePrimaryPropertyType.Ice:
                    case TilePrimaryPropertyType.Deteriorating:
                    case TilePrimaryPropertyType.Puff:
                    case TilePrimaryPropertyType.Timebomb:
                    case TilePrimaryPropertyType.Growable:
                    case TilePrimaryPropertyType.Growing:
                    case TilePrimaryPropertyType.Filling:
                        secondary = new TilePrimaryPropertyBreakableMessage() { count = 1, color = 0 };
                        break;
                    default:
                        break;
                }
                
                TilePrimaryPropertyMessage primary = new TilePrimaryPropertyMessage();
                primary.SetProperty(type, secondary);
                
                AppTileMessage atm = new AppTileMessage();
                atm.primary = primary;
                
                tileMessages.Add(atm);
                
            }
            
            {
                
                // Includes color None, giving N+1 morph entries.
                foreach (Tile.Color color in colors)
                {
                    TilePrimaryPropertyMorphMessage secondary = new TilePrimaryPropertyMorphMessage();
                    secondary.color = (int)color;
                    
                    TilePrimaryPropertyMessage primary = new TilePrimaryPropertyMessage();
                    primary.SetProperty(TilePrimaryPropertyType.Morph, secondary);
                    
                    AppTileMessage atm = new AppTileMessage();
                    atm.primary = primary;
                    
                    tileMessages.Add(atm);
                }
                
            }
            
            return tileMessages;

        }

        /// <summary>
        /// Removes every child of the object at once. The loop runs from the last index down
        /// because DestroyImmediate removes a child from the transform straight away, shifting
        /// later indices. A forward loop would skip every other child.
        /// </summary>
        public static void ClearContainer(GameObject obj)
        {
            for (int i = obj.transform.childCount-1; i >= 0; --i)
            {
                Transform child = obj.transform.GetChild(i);
                UnityEngine.Object.DestroyImmediate(child.gameObject);
            }
        }

    }
}
