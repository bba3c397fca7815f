/*
 * Builds a move event from a cell's state after the move. It copies the cell id and server
 * coordinates and turns the rotation's yaw into an integer target.
 */
using ProtoBuf;
using Belsavel.CellBoard;
using Belsavel.Core.Protobuf;
using UnityEngine;
using UnityEngine.Assertions;

namespace Belsavel.Core.ChangeEvents {
	public static class MoveCellChangeEventMessageExtensions {
		public static MoveCellChangeEventMessage MakeWithMessage(CellMessage cellMessageAfterMove) {
			// The yaw is in degrees. For example, 89.6 rounds to 90 and 359.7 rounds to 360, which
			// is not wrapped to 0.
			var rotation = cellMessageAfterMove.GetRotation().eulerAngles.y;
			return new MoveCellChangeEventMessage(cellMessageAfterMove.cellId, cellMessageAfterMove.ServerX, cellMessageAfterMove.ServerZ) {
				targetRotation = Mathf.RoundToInt(rotation),
			};
		}
	}
}
