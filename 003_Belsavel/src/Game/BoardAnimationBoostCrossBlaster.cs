/*
 * Boost animation that places a knife visual on a slot and later blasts that slot's row and
 * column. MakeBoardAnimations creates a host GameObject at the slot, loads "boost_knife" under it
 * and captures the slot tile's colour. StartAnimation waits animationDuration, marks the animation
 * done and then asks the board controller for row and column blaster animations through the slot.
 * Destroy removes the host object.
 */
using Belsavel.Core;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using Belsavel.Puzzle;

namespace Belsavel.Game
{
	public class BoardAnimationBoostCrossBlaster : MonoBehaviour, IBoardAnimation
	{
		public static readonly float animationDuration = 0.85f;
		private bool                doneAnimating          = false;
		private AppBoardController	_boardController;
		private TileSlot			_targetSlot;
		private Tile.Color			_tileColor;

		public BoardAnimationBoostCrossBlaster() {}

		public static List<IBoardAnimation> MakeBoardAnimations(TileSlot slot, AppBoardController boardController)
		{
			GameObject boostKnife = new GameObject("BoostKnife");
			boostKnife.transform.position = slot.WorldPosition();

			BoardAnimationBoostCrossBlaster boosterAnim = boostKnife.AddComponent<BoardAnimationBoostCrossBlaster>();
			boosterAnim._targetSlot = slot;
			boosterAnim._boardController = boardController;

			// With no tile on the slot, _tileColor keeps the enum's default value.
			if (slot.TileObject != null)
			{
				boosterAnim._tileColor = slot.TileObject.TileColor;
			}

			PrefabLoader.InstantiateOnObject(boostKnife, "boost_knife");

			List<IBoardAnimation> boardAnimations = new List<IBoardAnimation>();
			boardAnimations.Add(boosterAnim);

			return boardAnimations;
		}

		private IEnumerator DelayForAnimation()
		{
			yield return new WaitForSeconds(animationDuration);
			// The flag is set before the blaster requests are made.
			doneAnimating = true;

			List<ITileSlot> slots = new List<ITileSlot>();
			// Both calls fill the same slots list and start from the slot's X and Y. Apart from
			// the direction, they differ only in the seventh argument, which is true for the row.
			_boardController.AddRowSlotAnimationsForBlaster(_targetSlot.X, _targetSlot.Y, slots, true, 0, _tileColor, true, false);
			_boardController.AddColumnSlotAnimationsForBlaster(_targetSlot.X, _targetSlot.Y, slots, true, 0, _tileColor, false, false);
		}

		public bool ShouldDestroy()
		{
			return doneAnimating;
		}

		public void StartAnimation()
		{
			StartCoroutine(DelayForAnimation());
		}

        public void Destroy()
        {
            Destroy(gameObject);
        }
    }
}
