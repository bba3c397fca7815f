/*
 * Base class for the app's board states that gives each state a lazily cached reference to its
 * board controller, typed as AppBoardController.
 */
using UnityEngine;
using Belsavel.Puzzle;

namespace Belsavel.Game
{
	public abstract class AppBoardStateBehaviour : PuzzleBoardStateMachineBehaviour
	{
	    AppBoardController _appBoardController;

		/////////////////////////////////////////////////////////
		// LIFECYCLE
		/////////////////////////////////////////////////////////
        
        protected AppBoardStateBehaviour() {}
        
        /////////////////////////////////////////////////////////
		// PROPERTIES
		/////////////////////////////////////////////////////////

        public AppBoardController AppBoardControllerObject
	    {
			get
			{
				// The lookup runs on first access and its result is reused afterwards. A null
				// result is looked up again on the next access.
				if(_appBoardController == null)
					_appBoardController = this.BoardControllerAsType<AppBoardController>();
				return _appBoardController;
			}
        }
	}
}
