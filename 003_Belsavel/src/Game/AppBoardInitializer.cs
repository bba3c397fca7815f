/*
 * Builds a puzzle board from app level data in two phases. SetupBoard sets each slot's type,
 * spread flag and properties, places the tiles the level gives for Normal and Gopher slots, and
 * records the fillable slots left empty. FillBoard then has the board's tile picker fill those
 * recorded slots and positions the new tiles. The recorded list is shared between the two calls,
 * so FillBoard must follow SetupBoard on the same instance.
 */
namespace Belsavel.Game
{
  using System;
  using System.Collections.Generic;
  using Belsavel.Levels;
  using Belsavel.Puzzle;
  using Belsavel.Core.Protobuf;
  using UnityEngine;

  public class AppBoardInitializer : IBoardInitializer
  {

    /// <summary>
    /// Filled by SetupBoard and cleared at its start, so a second SetupBoard drops slots queued by
    /// the first.
    /// </summary>
    private List<ITileSlot> tileSlotsToFill = new List<ITileSlot>();

    public AppBoardInitializer()
    {
    }

    public void SetupBoard(ILevelDataMessage levelData, IPuzzleBoard board)
    {
      // These casts throw if the level data or board is not the app type.
      AppLevelDataMessage appLevelJunk = (AppLevelDataMessage)levelData;
      AppPuzzleBoard appBoard = (AppPuzzleBoard)board;
      tileSlotsToFill.Clear();

      // create all special tiles first
      foreach (AppTileSlotMessage slotMessage in appLevelJunk.appLevel.slots)
      {
        TileSlot slot = board.SlotAtPosition<TileSlot>(slotMessage.tileSlot.x, slotMessage.tileSlot.y);
        slot.SlotType = (TileSlot.Type)slotMessage.type;
        slot.DontSpread = slotMessage.dontSpread;

        foreach (KeyValuePair<TileSlotPropertyType, ProtobufMessage> kvp in slotMessage.properties.Properties)
        {
          TileSlotProperty property = TileSlotPropertyFactory.TileSlotPropertyForProtobufMessage(kvp.Key, kvp.Value);
          // Properties the factory returns as null are skipped rather than added.
          if (property == null)
          {
            continue;
          }
          slot.AddProperty(kvp.Key, property);
        }

        switch (slot.SlotType)
        {
          case TileSlot.Type.Normal:
          case TileSlot.Type.Gopher:
            // A dontFill slot gets no tile and is not queued, so it stays empty after FillBoard
            // too.
            if (slotMessage.dontFill)
            {
              continue;
            }
            AppTileMessage tileMessage = (AppTileMessage)slotMessage.tileSlot.tile;
            if (tileMessage != null && tileMessage.primary.type != TilePrimaryPropertyType.None)
            {
              // A colorless special tile takes its color from the first colored tile the picker
              // yields, discarding non-colored draws.
              if (tileMessage.primary.type == TilePrimaryPropertyType.Special && tileMessage.primary.special.tileColor == Tile.Color.None)
              {
                AppTileMessage randomTileMessage = ((ColorPicker)board.TilePicker).NextFillingAppTileMessage<AppTileMessage>(board);
                while (randomTileMessage.primary.type != TilePrimaryPropertyType.Colored)
                {
                  randomTileMessage = ((ColorPicker)board.TilePicker).NextFillingAppTileMessage<AppTileMessage>(board);
                }

                tileMessage.primary.special.tileColor = randomTileMessage.primary.colored.color;
              }
              board.AddTileAtSlot(slot, tileMessage);
            }
            else
            {
              tileSlotsToFill.Add(slot);
            }
            break;
        }
      }

      // Positioning runs only after every slot is processed, so each placed tile gets its world
      // position once.
      for (int y = 0; y < board.Height; ++y)
      {
        for (int x = 0; x < board.Width; ++x)
        {
          TileSlot slot = board.SlotAtPosition<TileSlot>(x, y);
          if (!slot.HasTile())
            continue;

          Tile tile = slot.TileObject;
          tile.SetupTileObject(board.WorldPositionFromGamePosition(slot.X, slot.Y), slot, true);
        }
      }

      appBoard.SetupConveyorBelts(appLevelJunk.appLevel);
      appBoard.SetupChains(true);
      appBoard.SetupChainLocks(appLevelJunk.appLevel);
      appBoard.SetupEntranceQueues(appLevelJunk.appLevel);

      if (appLevelJunk.appLevel.HasFallingObstacleRecipe())
      {
        appBoard.SetupDropTargets();
      }
    }

    public void FillBoard(ILevelDataMessage levelData, IPuzzleBoard board)
    {
      // Any slot the picker leaves without a tile is skipped below.
      board.TilePicker.FillBoard(tileSlotsToFill, levelData, board);

      foreach (TileSlot slot in tileSlotsToFill)
      {
        Tile tile = slot.TileObject;
        if (tile == null)
        {
          continue;
        }
        tile.SetupTileObject(board.WorldPositionFromGamePosition(slot.X, slot.Y), slot, true);
      }
    }
  }
}
