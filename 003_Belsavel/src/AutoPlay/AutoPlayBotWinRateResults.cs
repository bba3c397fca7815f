/*
 * Holds a win rate and an average move count for one set of games and orders them. A higher win
 * rate ranks greater, and on equal win rates, fewer average moves ranks greater.
 */
using System;

namespace Belsavel.AutoPlay
{
	public class AutoPlayBotWinRateResults : IComparable, IAutoPlayBotGameResults
	{
		public float winRate;
		public float averageMovesMade;

		public AutoPlayBotWinRateResults(float winRate, float averageMovesMade)
		{
			this.winRate = winRate;
			this.averageMovesMade = averageMovesMade;
		}

		public int CompareTo(object obj)
		{
			var toCompare = obj as AutoPlayBotWinRateResults;
			if (toCompare == null)
			{
				// Null or any other type can't be ranked and throws.
				throw new ArgumentException();
			}

			if (winRate < toCompare.winRate)
			{
				return -1;
			}
			else if (winRate > toCompare.winRate)
			{
				return 1;
			}
			else if (averageMovesMade > toCompare.averageMovesMade)
			{
				return -1;
			}
			else if (averageMovesMade < toCompare.averageMovesMade)
			{
				return 1;
			}

			return 0;
		}
	}
}
