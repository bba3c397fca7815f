/*
 * Turns a stream of touch phases into tile swap requests for a puzzle board, supporting both
 * tap-then-tap selection and dragging. The caller passes each touch event to SwappedTileSlots,
 * which returns a two-slot array when it recognizes a swap and null otherwise. The selection in
 * firstTileSlotTouched persists across calls. BeginTouchAt records the start position and time
 * that the Moved and Ended phases measure against.
 */
using System;
using Belsavel.Puzzle;
using UnityEngine;
using Belsavel.InputHandling;

namespace Belsavel.Game
{
    public class SwapDetector
    {
        /// <summary>
        /// Fraction of the way toward the destination slot that SlightlyMoveTileOnSlot nudges a
        /// tile, so 0.2 is one fifth.
        /// </summary>
        private const float SLIGHT_MOVE = 0.2f;
        /// <summary>
        /// Presses shorter than this many seconds clear the selection on Ended. Longer taps keep
        /// the tile selected so a second tap can pick its neighbor.
        /// </summary>
        private const float PRESS_MIN_TIME = 0.02f;

        /// <summary>
        /// Selected slot; it survives between touches, which is what lets a second tap complete a
        /// swap.
        /// </summary>
        public TileSlot firstTileSlotTouched;
        Vector2 _touchBeganPosition;
        float _touchBeganTime;
        float _tileSwapDistanceThreshold;
        float _sideAngle;
        /// <summary>
        /// Set once the finger leaves the selected slot while moving, so Ended restores and
        /// deselects the tile.
        /// </summary>
        bool dragging = false;

        public SwapDetector(float tileSwapDistanceThreshold, float sideAngle)
        {
            _tileSwapDistanceThreshold = tileSwapDistanceThreshold;
            _sideAngle = sideAngle;
        }

        /// <summary>
        /// Returns {selected slot, target slot} when this event completes a swap, otherwise null.
        /// Each phase relies on state left by the earlier ones.
        /// </summary>
        public TileSlot[] SwappedTileSlots(AppBoardController boardController, TouchInput.TouchEventData eventData, TouchPhase phase)
        {
            var appPuzzleBoard = boardController.BoardAsType<AppPuzzleBoard>();
            Vector2 p = eventData.TouchPosition;
            TileSlot tileSlotTouchedByFinger = null;

            switch (phase)
            {
                case TouchPhase.Began:
                    tileSlotTouchedByFinger = BeginTouchAt(p, boardController, appPuzzleBoard);
                    // BeginTouchAt returns a slot only for an adjacent tap after an existing
                    // selection, so this branch is the tap-tap swap.
                    if (firstTileSlotTouched != null && tileSlotTouchedByFinger != null) {
                        return new TileSlot[] {firstTileSlotTouched, tileSlotTouchedByFinger};
                    }
                    break;
                case TouchPhase.Moved:
                    float distance = Vector2.Distance(p, _touchBeganPosition);
                    // Jitter below the threshold, measured from the touch start, is ignored.
                    if (distance < _tileSwapDistanceThreshold) {
                        return null;
                    }
                    // Begin Moved
                    if (firstTileSlotTouched == null) {
                        tileSlotTouchedByFinger = BeginTouchAt(p, boardController, appPuzzleBoard);
                        if (firstTileSlotTouched == null) {
                            return null;
                        }
                    }

                    TileSlot secondSlot = appPuzzleBoard.SlotAtTouchPosition(p);
                    // An adjacent slot under the finger goes straight to the return below. Staying
                    // on the selected slot or overshooting a neighbor instead picks a side from
                    // the drag direction. A finger off the board skips both and ends in null.
                    if ((secondSlot == firstTileSlotTouched) || (secondSlot != null && (Math.Abs(secondSlot.X - firstTileSlotTouched.X)+Math.Abs(secondSlot.Y - firstTileSlotTouched.Y)) > 1)) {
                        if (secondSlot != firstTileSlotTouched) {
                            dragging = true;
                        }
                        double angle = Mathf.Atan2(p.y - _touchBeganPosition.y, p.x - _touchBeganPosition.x) * 180 / Math.PI;

                        // find Side Slot To move tile
                        int sideX = 0, sideY = 0;
                        // Bands of ±_sideAngle degrees around each axis. With _sideAngle 45, a
                        // drag from (0,0) to (10,10) gives 45 degrees, lands in the upward band,
                        // and sets sideY to -1. If no band matches, both offsets stay 0.
                        if ((angle >= -_sideAngle && angle < _sideAngle)) {
                            sideX = 1;
                        }
                        else if (angle >= 90 - _sideAngle && angle < 90 + _sideAngle) {
                            sideY = -1;
                        }
                        else if (angle >= -90 - _sideAngle && angle < -90 + _sideAngle) {
                            sideY = 1;
                        }
                        else if (Math.Abs(angle) >= 180 - _sideAngle && Math.Abs(angle) < 180 + _sideAngle) {
                            sideX = -1;
                        }
                        TileSlot slot = appPuzzleBoard.SlotAtPosition<TileSlot>(firstTileSlotTouched.X + sideX, firstTileSlotTouched.Y + sideY);

                        // Calculate Destination Tile
                        if (MovedEnoughToSwap(p)) {
                            secondSlot = slot;
                        } else {
                            if (firstTileSlotTouched.TileObject != null && slot != null) {
                                var slots = new TileSlot[] { firstTileSlotTouched, slot };
                                if (!appPuzzleBoard.IsValidMove(slots)) {
                                    return null;
                                }
                                if (!Singleton<AppGameController>.Instance.ValidMove(slots)) {
                                    return null;
                                }
                            }
                            return null;
                        }
                        // End Calculate Destination Tile
                    }
                    if (secondSlot == null) {
                        return null;
                    }
                    return new TileSlot[] {firstTileSlotTouched, secondSlot};
                case TouchPhase.Ended:
                    // After a drag, the tile is pulled back to its own slot and the selection is
                    // dropped.
                    if (dragging) {
                        if (firstTileSlotTouched != null && firstTileSlotTouched.TileObject != null) {
                            RestoreSlot(firstTileSlotTouched);
                            firstTileSlotTouched.TileObject.EndShowSelected();
                        }
                        firstTileSlotTouched = null;
                        dragging = false;
                    }
                    else if (Time.time - _touchBeganTime < PRESS_MIN_TIME && firstTileSlotTouched != null && firstTileSlotTouched.TileObject != null) {
                        firstTileSlotTouched.TileObject.EndShowSelected();
                        firstTileSlotTouched = null;
                    }
                    break;
            }
            return null;
        }

        /// <summary>
        /// Records start point and time, then updates the selection. It returns a slot only when a
        /// touched swappable slot is orthogonally adjacent (Manhattan distance 1) to the current
        /// selection, and leaves the selection unchanged in that case.
        /// </summary>
        TileSlot BeginTouchAt(Vector2 position, AppBoardController boardController, AppPuzzleBoard appPuzzleBoard)
        {
            var tileSlotTouchedByFinger = appPuzzleBoard.SlotAtTouchPosition(position);
            _touchBeganPosition = position;
            _touchBeganTime = Time.time;

            if (tileSlotTouchedByFinger != null && !boardController.ValidTouch(tileSlotTouchedByFinger))
            {
                tileSlotTouchedByFinger = null;
            }

            if (tileSlotTouchedByFinger != null && tileSlotTouchedByFinger.TileObject != null && tileSlotTouchedByFinger.TileObject.CanBeSwapped()) {
                if (firstTileSlotTouched != null) {
                    if (Math.Abs(tileSlotTouchedByFinger.X - firstTileSlotTouched.X) + Math.Abs(tileSlotTouchedByFinger.Y - firstTileSlotTouched.Y) == 1) {
                        return tileSlotTouchedByFinger;
                    }
                    // Tapping the selected slot toggles it off. Tapping a non-adjacent swappable
                    // slot moves the selection there.
                    if (tileSlotTouchedByFinger == firstTileSlotTouched) {
                        firstTileSlotTouched.TileObject.EndShowSelected();
                        firstTileSlotTouched = null;
                    }
                    else {
                        firstTileSlotTouched.TileObject.EndShowSelected();
                        firstTileSlotTouched = tileSlotTouchedByFinger;
                        firstTileSlotTouched.TileObject.ShowSelected();
                    }
                }
                else {
                    firstTileSlotTouched = tileSlotTouchedByFinger;
                    firstTileSlotTouched.TileObject.ShowSelected();
                }
            }
            // Touching off the board or a slot the controller rejects drops the selection. A valid
            // slot whose tile cannot be swapped leaves it.
            if (tileSlotTouchedByFinger == null && firstTileSlotTouched != null)
            {
                firstTileSlotTouched.TileObject.EndShowSelected();
                firstTileSlotTouched = null;
            }

            return null;
        }

        /// <summary>
        /// True if swapping with any neighbor passes both the board's and the game controller's
        /// checks. One array is reused, with each neighbor written into index 1.
        /// </summary>
        bool SlotHasValidMove(TileSlot slot, IPuzzleBoard board) {
            var slots = new TileSlot[] { slot, null };
            for (int i = 0; i < slot.Neighbors.Count; ++i) {
                TileSlot neighbor = (TileSlot)slot.Neighbors[i];
                slots[1] = neighbor;
                if (board.IsValidMove(slots)) {
                    if (Singleton<AppGameController>.Instance.ValidMove(slots)) {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Example: slot at x 0 and destSlot at x 1 give destination x 0.2. The two-argument
        /// Vector3 leaves z at 0.
        /// </summary>
        void SlightlyMoveTileOnSlot(TileSlot slot, TileSlot destSlot) {
            Vector3 dest = slot.WorldPosition();
            Vector3 slightDest = destSlot.WorldPosition();
            slot.TileObject.TileState = Tile.State.Touched;
            slot.TileObject.destination = new Vector3(dest.x * (1f - SLIGHT_MOVE) + slightDest.x * SLIGHT_MOVE,
                                                      dest.y * (1f - SLIGHT_MOVE) + slightDest.y * SLIGHT_MOVE);
            dragging = true;
        }

        void RestoreSlot(TileSlot slot) {
            // Only a tile left in the Touched state is sent back and deselected.
            if (slot.TileObject.TileState == Tile.State.Touched) {
                slot.TileObject.destination = slot.WorldPosition();
                slot.TileObject.EndShowSelected();
            }
        }

        bool MovedEnoughToSwap(Vector2 p) {
            float distance = Vector2.Distance(p, _touchBeganPosition);
            // The names are crossed: atan2(|dx|, |dy|) is the angle from vertical, so under 15 is
            // near-vertical and over 75 near-horizontal. Example: dx 10, dy 1 gives about 84
            // degrees.
            float y = Mathf.Abs(p.x - _touchBeganPosition.x);
            float x = Mathf.Abs(p.y - _touchBeganPosition.y);
            double angle = Math.Atan2(y, x) * 180 / Math.PI;
            if (distance > _tileSwapDistanceThreshold) {
                if (angle < 15) {
                    return true;
                }
                if (angle > 75) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Clears only the selection. The dragging flag and the tile's selected look stay as they
        /// are.
        /// </summary>
        public void Reset()
        {
            firstTileSlotTouched = null;
        }
    }
}
