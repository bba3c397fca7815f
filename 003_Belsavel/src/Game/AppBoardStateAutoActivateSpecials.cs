/*
 * Runs as an Animator state on the puzzle board. On entry it applies every special tile whose
 * special reports auto-activation. Each update then waits until board animations finish, and only
 * then moves on to removing matches or to scrolling.
 */
using UnityEngine;
using Belsavel.Puzzle;

namespace Belsavel.Game
{
	public class AppBoardStateAutoActivateSpecials : AppBoardStateBehaviour
	{
		public static readonly string stateName = "AutoActivateSpecials";
		
		override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			var slotEnumerator = Board.SlotWithTileEnumerator<TileSlot>();
			while(slotEnumerator.MoveNext())
			{				
				TileSlot slot = slotEnumerator.Current;

				Tile tileObject = slot.TileObject;
				if(tileObject.PrimaryProperty.PropertyType() != TilePrimaryPropertyType.Special)
					continue;

				TilePrimaryPropertySpecial specialTile = tileObject.PrimaryPropertyForType<TilePrimaryPropertySpecial>();
				if(specialTile.specialTile.AutoActivate())
					specialTile.specialTile.Apply(slot, AppBoardControllerObject, null);
			}
		}
		
		public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			// The state stays put while any board animation is running, and the list is cleared
			// only after they are all done.
			if(AppBoardControllerObject.levelState.boardAnimations.Animating())
				return;

			AppBoardControllerObject.levelState.boardAnimations.Clear();

			// A non-empty matchedTiles list sends the board to removal, and an empty one goes
			// straight to scrolling.
			if(AppBoardControllerObject.levelState.matchedTiles.Count > 0)
				StateMachineUtils.TransitionToState(animator, AppBoardStateRemoving.stateName);
			else
				StateMachineUtils.TransitionToState(animator, AppBoardStateScrolling.stateName);
		}

	}
}
