/*
 * Base for puzzle board states. It holds the board controller, which must be assigned before Board
 * or the typed casts are used. It supplies empty enter, exit, update and reset hooks and an empty
 * StateName for subclasses to override.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.StateMachines;


namespace Belsavel.Puzzle
{
	public abstract class PuzzleBoardStateMachineState : IStateMachineState
	{
		public IPuzzleBoardController boardController;

		protected PuzzleBoardStateMachineState()
		{
		}

		public IPuzzleBoard Board
		{
			get { return boardController.Board; }
		}

		public T BoardControllerAsType<T>() where T : IPuzzleBoardController
		{
			// Hard cast: throws InvalidCastException if the controller isn't a T.
			return (T) boardController;
		}

		public T BoardAsType<T>() where T : IPuzzleBoard
		{
			return (T) boardController.Board;
		}

		public virtual string StateName
		{
			get { return string.Empty; }
		}

		public virtual IStateMachine StateMachine { get; set; }

		public virtual void OnStateEnter()
		{
		}
			
		public virtual void OnStateExit()
		{
		}
			
		public virtual void OnStateUpdate()
		{
		}
		
		public virtual void Reset()
		{
		}
	}
}
