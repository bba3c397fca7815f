/*
 * Two slot tools that work through the shared EditorBoardController. The eraser resets a touched
 * slot against the controller's board and reports that it updates the slot. The picker loads the
 * touched slot's setup into the controller's pencil and reports that it does not.
 */
using UnityEngine;
using System;

namespace Belsavel.GameEditor {
	[Serializable]
	public class ToolEraser : ITool {
		public ToolEraser() {
		}

		public void TouchMovedOnSlot(EditorTileSlot slot) {
			slot.EditorReset(Singleton<EditorBoardController>.Instance.board);
		}

		public void TouchUpOnSlot(EditorTileSlot slot) {
		}

		public bool UpdatesSlot() {
			return true;
		}
		
		public bool UpdatesOnTouchUp() {
			return false;
		}
	}

	public class ToolPicker : ITool {
		public ToolPicker() {
		}

		public void TouchMovedOnSlot(EditorTileSlot slot) {
			Singleton<EditorBoardController>.Instance.pencil.SetupWithTileSlot(slot);
		}

		public void TouchUpOnSlot(EditorTileSlot slot) {
		}

		public bool UpdatesSlot() {
			return false;
		}
		
		public bool UpdatesOnTouchUp() {
			return false;
		}
	}
}
