/*
 * Handles the board state entered after a swap that sets off a special combination. On entry it
 * plays a sound for the type-destroyer case and applies the pending special swap to get a
 * combination. It adds both swapped slots and their adjacent tiles, queues the result in the level
 * state's matched tiles, and marks special tiles in the swap so their own effects are skipped. It
 * then waits for board animations to finish before moving to the matching state.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.Audio;
using Belsavel.Puzzle;

namespace Belsavel.Game
{
	public class AppBoardStateSpecialSwap : AppBoardStateBehaviour
	{
		public static readonly string stateName = "SpecialSwap";
		
		public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			var slot1 = AppBoardControllerObject.levelState.slot1Swapped;
			var slot2 = AppBoardControllerObject.levelState.slot2Swapped;
			var t1 = slot1.TileObject;
			var t2 = slot2.TileObject;
			// The type is read here, before the special swap is cleared below, so it can still be
			// passed on to SetShouldNotApply.
			var swapType = AppBoardControllerObject.levelState.specialSwap.Type();

			switch (swapType)
			{
			case SpecialSwapType.TypeDestroyer:
				AudioController.Instance.PlaySFX("sfx_board_special_colorclear.wav", 1f, 0f);
				break;
			}

			// The combination from the special swap becomes the matched set; the flags set below
			// mark it as a special swap and record which two slots were swapped.
			var combination = AppBoardControllerObject.levelState.specialSwap.Apply(AppBoardControllerObject);
			
			// The swapped tiles are always included in the matched set
			combination.TileSlots.Add(slot1);
			combination.TileSlots.Add(slot2);
			combination.slot1ToSwap = slot1;
			combination.slot2ToSwap = slot2;
			combination.isSpecialSwap = true;
			
			var board = boardController.BoardAsType<AppPuzzleBoard>();
			board.AddAdjacentTilesToMatch(combination);
			
			AppBoardControllerObject.levelState.matchedTiles.Add(combination);
			// The pending special swap is cleared only after its combination has been queued in
			// matchedTiles.
			AppBoardControllerObject.levelState.specialSwap = null;
			
			// Only tiles whose primary property is Special carry a specialTile to flag.
			if (t1.PrimaryProperty.PropertyType() == TilePrimaryPropertyType.Special)
			{
				SetShouldNotApply(t1, swapType);
			}
			
			if (t2.PrimaryProperty.PropertyType() == TilePrimaryPropertyType.Special)
			{
				SetShouldNotApply(t2, swapType);
			}
			AppBoardControllerObject.UpdateGameWithMoveMade();
		}
		
		private void SetShouldNotApply(Tile tile, SpecialSwapType swapType)
		{
			var p = tile.PrimaryPropertyForType<TilePrimaryPropertySpecial>();
			// The flag is set only for the five listed special tile types; any other type keeps
			// its current shouldNotApply value.
			switch (p.specialTile.Type)
			{
			case SpecialTileType.ColumnBlaster:
			case SpecialTileType.RowBlaster:
			case SpecialTileType.Bomb:
			case SpecialTileType.CrossBlaster:
			case SpecialTileType.TypeDestroyer:
				p.specialTile.shouldNotApply = true;
				break;
			}
		}

		public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			// The state is held each frame until board animations stop; only then is the animation
			// list cleared and matching entered.
			if (AppBoardControllerObject.levelState.boardAnimations.Animating())
				return;
			
			AppBoardControllerObject.levelState.boardAnimations.Clear();
			StateMachineUtils.TransitionToState(animator, AppBoardStateMatching.stateName);
		}
	}
}
