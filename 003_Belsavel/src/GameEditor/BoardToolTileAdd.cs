namespace Belsavel.GameEditor {
	using UnityEngine;
	using Belsavel.Game;
	using Belsavel.Puzzle;

	/// <summary>
	/// Board Tool Tile Add. This class is used to create a new Tile in the board.
	/// Uses message of an specific tile.
	/// </summary>
	public class BoardToolTileAdd : IBoardTool
	{
		/// <summary>
		/// The message.
		/// </summary>
		public AppTileMessage _message;

		/// <summary>
		/// Initializes a new instance of the <see cref="Belsavel.GameEditor.BoardToolTileAdd"/> class.
		/// </summary>
		/// <param name="message">Message.</param>
		public BoardToolTileAdd(AppTileMessage message)
		{
			// The same message is used for every tile this tool places.
			this._message = message;
		}

		/// <summary>
		/// Touchs moved on slot. 
		/// </summary>
		/// <param name="slot">Slot of the new tile.</param>
		/// <param name="board">Board.</param>
		public void TouchMovedOnSlot(EditorTileSlot slot, IPuzzleBoard board)
		{
			// Reset what is currently on the tile
			slot.ResetTileSlotByOverwrite();

			// Create the new Tile
			Tile theTile = board.TileFactory.MakeTileForSlot(_message, slot) as Tile;
			// There is no same-tile check, so every touch clears and rebuilds the slot, even when
			// it already holds this tile.
			theTile.SetupTileObject(board.WorldPositionFromGamePosition(slot.X, slot.Y), slot, true);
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
		/// Updates the on touc h_up. Returns false;
		/// </summary>
		/// <returns><c>true</c>, if on touc h_up was updated, <c>false</c> otherwise.</returns>
		public bool UpdatesOnTouchUp()
		{
			return false;
		}
	}
}
