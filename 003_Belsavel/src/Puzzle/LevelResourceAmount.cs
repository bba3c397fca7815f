/*
 * Wraps a LevelResourceAmountMessage and exposes its level id, resource amount and tuning
 * revision. Only the amount is writable, and writes go straight into the wrapped message that Data
 * returns.
 */
using UnityEngine;

namespace Belsavel.Puzzle
{
	public class LevelResourceAmount
	{
		LevelResourceAmountMessage _message;

		public LevelResourceAmount(LevelResourceAmountMessage message)
		{
			_message = message;
		}

		public int LeveLId
		{
			get { return _message.levelId; }
		}

		public int ResourceAmount
		{
			get { return _message.resourceAmount; }
			set { _message.resourceAmount = value; }
		}

		public int TuningRevisionNumber
		{
			get { return _message.tuningRevisionNumber; }
		}

		public LevelResourceAmountMessage Data
		{
			get { return _message; }
		}
	}
}
