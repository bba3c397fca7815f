namespace Belsavel.GameEditor {
	using System;
	using UnityEngine;
	using Belsavel.Game;
	using Belsavel.Puzzle;

	/// <summary>
	/// Board Tool Tile Colored Special Tile. This class is used to create a new special colored tile
	/// in the board.
	/// </summary>
	public class BoardToolTileColoredSpecialTile : IBoardTool
	{
		/// <summary>
		/// The color of the tile.
		/// </summary>
		Tile.Color tileColor;

		/// <summary>
		/// The type of the special tile.
		/// </summary>
		SpecialTileType specialTileType;

		/// <summary>
		/// Initializes a new instance of the <see cref="Belsavel.GameEditor.BoardToolTileColoredSpecialTile"/> class.
		/// </summary>
		/// <param name="tileColor_">Tile color.</param>
		/// <param name="specialTileType_">Special tile type.</param>
		public BoardToolTileColoredSpecialTile (Tile.Color tileColor_, SpecialTileType specialTileType_) {
			this.tileColor = tileColor_;
			this.specialTileType = specialTileType_;
		}

		/// <summary>
		/// Touchs moved on slot.
		/// </summary>
		/// <param name="slot">Slot where the tile should be created.</param>
		/// <param name="board">Board of the game.</param>
		public void TouchMovedOnSlot (EditorTileSlot slot, IPuzzleBoard board)
		{
			// Read before ResetTileSlotByOverwrite clears the slot, because the color fallback
			// below still needs this tile.
			Tile slotTile = slot.TileObject;
			if ((slotTile != null) && (slotTile.PrimaryProperty.PropertyType() == TilePrimaryPropertyType.Special)) {
				TilePrimaryPropertySpecial tilePrimaryPropertySpecially = slotTile.PrimaryPropertyForType<TilePrimaryPropertySpecial>();

				// A slot that already holds this special type in this color is left untouched, so
				// touching it again changes nothing.
				if ((tilePrimaryPropertySpecially.specialTile.Type == specialTileType) && (slotTile.TileColor == tileColor)) {
					return;
				}
			}

			// Reset what is currently on the tile
			slot.ResetTileSlotByOverwrite();

			TilePrimaryPropertySpecialMessage specialMessage = new TilePrimaryPropertySpecialMessage();
			// kNone keeps the color of the tile being replaced. On an empty slot, kNone itself is
			// written.
			if (tileColor == Tile.Color.None && slotTile != null) {
				specialMessage.tileColor = slotTile.TileColor;
			} else {
				specialMessage.tileColor = this.tileColor;
			}

			// Both enums are stored in the message as ints.
			specialMessage.specialType = this.specialTileType;

			TilePrimaryPropertyMessage primaryMessage = new TilePrimaryPropertyMessage();
			primaryMessage.SetProperty(TilePrimaryPropertyType.Special, specialMessage);

			// Create the new special tile
			AppTileMessage appTileMessage = new AppTileMessage();
			appTileMessage.primary = primaryMessage;
			Tile spawnedTile = board.TileFactory.MakeTileForSlot(appTileMessage, slot) as Tile;
			spawnedTile.SetupTileObject(board.WorldPositionFromGamePosition(slot.X, slot.Y), slot, true);
		}

		/// <summary>
		/// Touchs up on slot.
		/// </summary>
		/// <param name="slot">Slot.</param>
		/// <param name="board">Board.</param>
		public void TouchUpOnSlot(EditorTileSlot slot, IPuzzleBoard board)
		{
			
		}

		/// <summary>
		/// Updates the on touc h_up.
		/// </summary>
		/// <returns><c>true</c>, if on touc h_up was updated, <c>false</c> otherwise.</returns>
		public bool UpdatesOnTouchUp()
		{
			return false;
		}
	}
}
