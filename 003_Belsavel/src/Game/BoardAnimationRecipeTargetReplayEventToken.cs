/*
 * Describes the flying animation for a replay event token aimed at a recipe: a half-scale
 * FlyingTileImage prefab whose start position is converted from board to foreground space. Nothing
 * happens at the start, and at the end the collected-token count goes up by one and
 * puzzle-game-updated listeners are notified.
 */
using Belsavel.Game;
using Belsavel.Puzzle;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Belsavel.Game
{
	public class BoardAnimationRecipeTargetReplayEventToken : IBoardAnimationRecipeTarget
	{
		#region Properties

		public string FlyingPrefabName
		{
			get { return "FlyingTileImage"; }
		}

		public bool ConvertStartPositionFromBoardToForeground
		{
			get { return true; }
		}

		public Vector3 FlyingObjectLocalScale
		{
			get { return new Vector3(0.5f, 0.5f, 0.5f); }
		}

		#endregion

		#region Member Functions

		public void HandleAnimationStart()
		{
			return;
		}

		public void HandleAnimationEnd()
		{
			ReplayEventTokenManager.Instance.tokensCollected++;

			AppGameController.TriggerPuzzleGameUpdated();
		}

		#endregion
	}
}
