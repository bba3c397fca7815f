/*
 * Keeps this component only in debug builds; in any other build Awake destroys its whole
 * GameObject.
 */
using Belsavel.Game;
using Belsavel.Puzzle;
using UnityEngine;

namespace Belsavel.Game
{
	public class BoardPositionDebugger : MonoBehaviour
	{
		[SerializeField] AppPuzzleBoard _puzzleBoard;

		bool _debugPositionTextShowing;
		bool _inGame;

		void Awake()
		{
			if (!UnityEngine.Debug.isDebugBuild)
			{
				Destroy(gameObject);
				return;
			}
		}
	}
}
