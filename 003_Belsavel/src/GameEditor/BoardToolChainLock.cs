namespace Belsavel.GameEditor {
    using UnityEngine;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using UnityEngine.UI;
    using Belsavel.Puzzle;
    using Belsavel.Core;
    using Belsavel.Game;

    /// <summary>
    /// Board Tool ChainLock. This class creates locks and puts them on the board.
    /// </summary>
    public class BoardToolChainLock : IBoardTool
    {

        /// <summary>
        /// Field of the chain lock world.
        /// </summary>
        public InputField worldField;

        /// <summary>
        /// Field of the chainCount.
        /// </summary>
        public InputField countField;

        /// <summary>
        /// Message of the chain lock.
        /// </summary>
        public ChainLockMessage message = new ChainLockMessage();

        /// <summary>
        /// Touchs moved on slot, placing a chain lock.
        /// </summary>
        /// <param name="slot">Slot of the touch tile.</param>
        /// <param name="board">Board of the game.</param>
        public void TouchMovedOnSlot(EditorTileSlot slot, IPuzzleBoard board)
        {
            // Convert.ToInt32 throws FormatException on empty or non-numeric text, so both fields
            // must hold integers. The same message object is reused for every placement.
            message.region = Convert.ToInt32(worldField.text);
            message.count = Convert.ToInt32(countField.text);

            AppPuzzleBoard appBoard = (AppPuzzleBoard)board;

            ChainLock chainLockToRemove = null;
            // Finds any lock already on this slot, whatever its color or region.
            foreach (ChainLock aChainLock in appBoard.colorToChainLocksMap.SelectMany(cl => cl.Value.Values))
            {
                if (aChainLock.message.x == slot.X && aChainLock.message.y == slot.Y)
                {
                    chainLockToRemove = aChainLock;
                    break;
                }
            }

            // If this is actually removing a chain lock, then just return. (There's currently no "toggle" support on this board editor tool.)
            if (chainLockToRemove != null)
            {
                // A touch with the same color and region as the lock on the slot only removes it.
                // A different lock there is removed and then replaced below.
                bool stop = chainLockToRemove.message.GetColor() == message.GetColor() && chainLockToRemove.message.region == message.region;
                appBoard.RemoveLock(chainLockToRemove, true);
                if (stop)
                {
                    return;
                }
            }

            // Locks are keyed by color and then by region, so each color holds at most one lock
            // per region.
            Dictionary<int, ChainLock> chainLocksForColor = appBoard.colorToChainLocksMap.GetValueOrDefault(message.GetColor());
            if (chainLocksForColor == null)
            {
                chainLocksForColor = new Dictionary<int, ChainLock>();
                appBoard.colorToChainLocksMap.Add(message.GetColor(), chainLocksForColor);
            }

            ChainLock existingChainLock = chainLocksForColor.GetValueOrDefault(message.region);
            if (existingChainLock != null)
            {
                // A lock of the same color and region elsewhere is removed first, so the Add at
                // the end does not throw on a duplicate key.
                appBoard.RemoveLock(existingChainLock, false);
            }

            message.x = slot.X;
            message.y = slot.Y;

            Vector2 screenPosition = appBoard.WorldPositionFromGamePosition(slot.X, slot.Y);
            ChainLock newChainLock = ChainLock.MakeLock(message, screenPosition);

            // The "EditorLock" overlay labels the placed lock with its region number.
            AppPrefabLoader.InstantiateOnObject(newChainLock.gameObject, "EditorLock", (GameObject loadedObject) => {
                TextMesh _textMesh = loadedObject.GetComponent<TextMesh>();
                _textMesh.text = message.region.ToString();
            });

            // Add lock to the board representation
            chainLocksForColor.Add(message.region, newChainLock);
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
        /// Updatess the on touc h_up. Returns false.
        /// </summary>
        /// <returns><c>true</c>, if on touc h_up was updatesed, <c>false</c> otherwise.</returns>
        public bool UpdatesOnTouchUp()
        {
            return false;
        }
    }
}
