namespace Belsavel.GameEditor {
	using UnityEngine;
	using Belsavel.Game;
	using Belsavel.Puzzle;

	/// <summary>
	/// Board Tool Tile Property Alarm. This class is used to create an alarm
	/// inside a tile and place it in the board.
	/// </summary>
	public class BoardToolTilePropertyAlarm : IBoardTool
	{
		/// <summary>
		/// The value.
		/// </summary>
		int _value;

		/// <summary>
		/// The max value.
		/// </summary>
		int _maxValue;

		/// <summary>
		/// Initializes a new instance of the <see cref="Belsavel.GameEditor.BoardToolTilePropertyAlarm"/> class.
		/// </summary>
		/// <param name="value">Value.</param>
		/// <param name="maxValue">Max value.</param>
		public BoardToolTilePropertyAlarm(int value, int maxValue)
		{
			this._value = value;
			this._maxValue = maxValue;
		}

		/// <summary>
		/// Touchs moved on slot. 
		/// </summary>
		/// <param name="slot">Slot.</param>
		/// <param name="board">Board.</param>
		public void TouchMovedOnSlot(EditorTileSlot slot, IPuzzleBoard board)
		{
			// Captured before ResetTileSlotByOverwrite clears the slot, because the new value
			// depends on the old alarm.
			TilePrimaryPropertyAlarm tilePrimaryPropertyAlarm = null;
			if ((slot.TileObject != null) && (slot.TileObject.PrimaryProperty.PropertyType() == TilePrimaryPropertyType.Alarm)) {
				tilePrimaryPropertyAlarm = slot.TileObject.PrimaryPropertyForType<TilePrimaryPropertyAlarm>();
			}
			// Reset what is currently on the tile
			slot.ResetTileSlotByOverwrite();

			TilePrimaryPropertyAlarmMessage alarmMessage = new TilePrimaryPropertyAlarmMessage();
			// A new alarm takes the tool's value. An existing alarm toggles: 0 becomes 1, and any
			// other value becomes 0, so 3 becomes 0.
			if (tilePrimaryPropertyAlarm == null) {
				alarmMessage.value = this._value;
			} else if (tilePrimaryPropertyAlarm.message.value == 0) {
				alarmMessage.value = 1;
			} else {
				alarmMessage.value = 0;
			}
			// maxValue always comes from the tool, even when an existing alarm is toggled.
			alarmMessage.maxValue = this._maxValue;

			AppTileMessage appTileMessage = new AppTileMessage();
			appTileMessage.primary.SetProperty(TilePrimaryPropertyType.Alarm, alarmMessage);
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
		/// Updates the on touc h_up. Returns false;
		/// </summary>
		/// <returns><c>true</c>, if on touc h_up was updated, <c>false</c> otherwise.</returns>
		public bool UpdatesOnTouchUp()
		{
			return false;
		}
	}
}
