/*
 * Base for game states, exposing the shared game controller cast to AppGameController.
 */
using UnityEngine;
using Belsavel.Puzzle;

namespace Belsavel.Game
{
	public abstract class AppGameStateBehaviour : PuzzleGameStateMachineBehaviour
	{
		public AppGameController AppGameController
		{
			get { return GameControllerAsType<AppGameController>(); }
		}
	}
}
