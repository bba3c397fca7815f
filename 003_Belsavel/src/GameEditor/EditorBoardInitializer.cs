/*
 * Fills an editor board from level data. Each slot message is matched to the board slot at its
 * coordinates, and that slot is reset and given the message's type, fill and spread flags, and
 * slot properties. Normal and Gopher slots without dontFill receive the stored tile when its
 * primary type is nonzero. Any slot that then holds a tile object also gets a tile made by the
 * board's tile factory from that tile's primary property, set up at the slot's world position.
 */
using Belsavel.Game;
using Belsavel.Puzzle;

namespace Belsavel.GameEditor
{
    public class EditorBoardInitializer : IBoardInitializer
    {
        public void SetupBoard(Belsavel.Levels.ILevelDataMessage levelData, IPuzzleBoard board)
        {
            AppLevelDataMessage data = (AppLevelDataMessage)levelData;

            foreach (AppTileSlotMessage slot in (data).GetAppLevel().slots)
            {
                // Expects the board slot at these coordinates to be an EditorTileSlot.
                EditorTileSlot boardslot = board.SlotAtPosition<EditorTileSlot>(slot.tileSlot.x, slot.tileSlot.y);

                boardslot.EditorReset(board);
                boardslot.SlotType = slot.GetSlotType();
                boardslot.DontFill = slot.dontFill;
                boardslot.DontSpread = slot.dontSpread;

                foreach (var kvp in slot.properties.Properties)
                {
                    // Properties the factory cannot build come back as null and are skipped.
                    TileSlotProperty newProp = EditorTileSlotPropertyFactory.TileSlotPropertyForProtobufMessage((TileSlotPropertyType)kvp.Key, kvp.Value);
                    if (newProp == null)
                    {
                        continue;
                    }

                    boardslot.AddProperty((TileSlotPropertyType)kvp.Key, newProp);
                }

                // Slot types other than Normal and Gopher never receive a tile here.
                switch (boardslot.SlotType)
                {
                    case TileSlot.Type.Normal:
                    case TileSlot.Type.Gopher:
                        // A dontFill slot stays empty even when the message carries a tile.
                        if(slot.dontFill == true)
                        {
                            boardslot.DontFill = slot.dontFill;
                            break;
                        }

                        AppTileMessage tile = (AppTileMessage)slot.tileSlot.tile;
                        if (tile != null && tile.primary.type != 0)
                        {
                            board.AddTileAtSlot(boardslot, tile);
                        }
                        break;
                }


                // The tile message built here holds only the primary property of the slot's tile
                // object.
                if( boardslot.TileObject != null )
                {
                    AppTileMessage tile = new AppTileMessage();
                    tile.primary.SetProperty(boardslot.TileObject.PrimaryProperty.PropertyType(), boardslot.TileObject.PrimaryProperty.MessageCopy());
                    var placedTile = (Tile)board.TileFactory.MakeTileForSlot(tile, boardslot);
                    placedTile.SetupTileObject(board.WorldPositionFromGamePosition(boardslot.X, boardslot.Y), boardslot, true);
                }
            }
        }
    }
}
