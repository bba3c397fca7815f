using System.Reflection;
using UnityEngine;

namespace Belsavel.Puzzle
{
	/// <summary>
	/// Base of the board's animator state behaviours. The board controller hands itself to each
	/// behaviour, which reaches the board through it.
	/// </summary>
	public abstract class PuzzleBoardStateMachineBehaviour : StateMachineBehaviour
	{
		public IPuzzleBoardController boardController;

		public IPuzzleBoard Board
		{
			get { return boardController.Board; }
		}

		public T BoardControllerAsType<T>() where T : IPuzzleBoardController
		{
			return (T)boardController;
		}

		public T BoardAsType<T>() where T : IPuzzleBoard
		{
			return (T)boardController.Board;
		}

		/// <summary>
		/// The state's name, read from the static stateName field each state declares.
		/// </summary>
		public virtual string StateName
		{
			get
			{
				FieldInfo field = GetType().GetField("stateName", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
				return field == null ? string.Empty : field.GetValue(null) as string;
			}
		}
	}

	/// <summary>
	/// Base of the game's animator state behaviours. The game controller hands itself to each one.
	/// </summary>
	public abstract class PuzzleGameStateMachineBehaviour : StateMachineBehaviour
	{
		public IPuzzleGameController gameController;

		public T GameControllerAsType<T>() where T : IPuzzleGameController
		{
			return (T)gameController;
		}
	}
}
