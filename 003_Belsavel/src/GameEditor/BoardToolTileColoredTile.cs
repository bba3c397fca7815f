namespace Belsavel.GameEditor {
	using UnityEngine;
	using Belsavel.Game;
	using Belsavel.Puzzle;

	/// <summary>
	/// Board Tool Tile Colored Tile. This class is used to create a colored
	/// tile in the board.
	/// </summary>
	public class BoardToolTileColoredTile : IBoardTool
	{
		/// <summary>
		/// The color of the tile.
		/// </summary>
		Tile.Color color;

		/// <summary>
		/// Initializes a new instance of the <see cref="Belsavel.GameEditor.BoardToolTileColoredTile"/> class.
		/// </summary>
		/// <param name="color_">Color.</param>
		public BoardToolTileColoredTile(Tile.Color color_) {
			this.color = color_;
		}

		/// <summary>
		/// Touchs moved on slot.
		/// </summary>
		/// <param name="slot">Slot where the tile should be created.</param>
		/// <param name="board">Board of the game.</param>
		public void TouchMovedOnSlot(EditorTileSlot slot, IPuzzleBoard board)
		{
			// Skips a slot that already holds a plain colored tile of this color. A special tile
			// of the same color is still replaced.
			if ((slot.TileObject != null) && (slot.TileObject.PrimaryProperty.PropertyType() == TilePrimaryPropertyType.Colored) && (slot.TileObject.TileColor == this.color)) {
				return;
			}

			// Reset what is currently on the tile
			slot.ResetTileSlotByOverwrite();

			// The tile is rebuilt from a fresh message, not edited, so nothing from the replaced
			// tile carries over.
			TilePrimaryPropertyColoredMessage coloredMessage = new TilePrimaryPropertyColoredMessage();
			coloredMessage.color = this.color;


			TilePrimaryPropertyMessage primaryMessage = new TilePrimaryPropertyMessage();
			primaryMessage.SetProperty(TilePrimaryPropertyType.Colored, coloredMessage);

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
		/// Updates the on Touc h_up. Returns false.
		/// </summary>
		/// <returns><c>true</c>, if on touc h_up was updated, <c>false</c> otherwise.</returns>
		public bool UpdatesOnTouchUp()
		{
			return false;

		}
	}
}
